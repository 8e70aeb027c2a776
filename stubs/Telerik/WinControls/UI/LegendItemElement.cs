// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    /// <summary>One line of the legend: a marker in the colours of its series or slice, then its title.</summary>
    public class LegendItemElement : LightVisualElement
    {
        public const int MarkerSize = 12;
        private readonly LegendItem legendItem;

        public LegendItemElement(LegendItem item)
        {
            this.legendItem = item;
            this.Text = item.Title;
            this.TextAlignment = ContentAlignment.MiddleLeft;
            this.Padding = new Padding(MarkerSize + 6, 2, 4, 2);
            item.PropertyChanged += (sender, e) => this.Text = this.legendItem.Title;
        }

        public LegendItem LegendItem
        {
            get { return this.legendItem; }
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            this.Text = this.legendItem.Title;
            base.PaintElement(graphics, angle, scale);
            Graphics g = graphics.UnderlayGraphics as Graphics;
            UIChartElement element = this.legendItem.Element;
            if (g == null || element == null)
            {
                return;
            }
            Color fill = element.BackColor;
            if (element is LineSeriesBase || element is ScatterSeries || element is PolarSeries)
            {
                fill = element.BorderColor;
            }
            // The marker is painted here as a fixed 12-pixel square. In the library, a legend item
            // holds separate marker and title child elements.
            Rectangle marker = new Rectangle(3, (this.Size.Height - MarkerSize) / 2, MarkerSize, MarkerSize);
            using (Brush brush = new SolidBrush(fill))
            {
                g.FillRectangle(brush, marker);
            }
        }
    }
}
