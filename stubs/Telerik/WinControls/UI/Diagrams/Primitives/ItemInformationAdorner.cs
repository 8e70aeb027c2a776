// Part of the stand-in for the UI library's diagram: the layer under the selection that tells its size and place, with the additional content (the settings button) beside it.
using System.Drawing;
using System.Runtime.CompilerServices;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.Diagrams;

namespace Telerik.WinControls.UI.Diagrams.Primitives
{
    public class ItemInformationAdorner : DiagramAdornerBase
    {
        private static readonly ConditionalWeakTable<ItemInformationAdorner, StrongBox<object>> AdditionalContents = new ConditionalWeakTable<ItemInformationAdorner, StrongBox<object>>();

        public double AdornerWidth { get; set; }

        public double AdornerHeight { get; set; }

        public PointF SelectionLocation { get; set; }

        public object InformationTip { get; set; }

        public bool IsInformationTipVisible { get; set; }

        public bool IsAdditionalContentVisible
        {
            get
            {
                var content = GetAdditionalContent(this) as RadElement;
                return content != null && content.Visibility == ElementVisibility.Visible;
            }

            set
            {
                var content = GetAdditionalContent(this) as RadElement;
                if (content != null)
                {
                    content.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed;
                }
            }
        }

        public static object GetAdditionalContent(ItemInformationAdorner adorner)
        {
            StrongBox<object> box;
            return adorner != null && AdditionalContents.TryGetValue(adorner, out box) ? box.Value : null;
        }

        public static void SetAdditionalContent(ItemInformationAdorner adorner, object content)
        {
            AdditionalContents.GetValue(adorner, a => new StrongBox<object>()).Value = content;
        }

        public void GlimpseInformationTip()
        {
            this.IsInformationTipVisible = true;
            this.Invalidate();
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            if (this.IsInformationTipVisible && this.InformationTip != null)
            {
                var g = (Graphics)graphics.UnderlayGraphics;
                g.DrawString(this.InformationTip.ToString(), SystemFonts.DefaultFont, Brushes.DimGray, 0, 2);
            }
        }
    }
}
