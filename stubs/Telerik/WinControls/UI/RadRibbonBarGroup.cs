// Part of the stand-in for the UI library (used by the diagram's ribbon bar): a captioned group of a ribbon tab; its items in a row (or a column) over the caption.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadRibbonBarGroup : StackLayoutElement
    {
        private readonly StackLayoutElement itemsHost = new StackLayoutElement { ElementSpacing = 4 };
        private readonly LightVisualElement caption = new LightVisualElement { TextAlignment = ContentAlignment.MiddleCenter };

        public RadRibbonBarGroup()
        {
            base.Orientation = Orientation.Vertical;
            DrawText = false;
            Items = new RadItemOwnerCollection();
            RibbonItemsMirror.Mirror(Items, itemsHost);
            GroupFill = new Telerik.WinControls.Primitives.FillPrimitive();
            Children.Add(GroupFill);
            Children.Add(itemsHost);
            Children.Add(caption);
            Margin = new Padding(2, 2, 6, 2);
        }

        public RadItemOwnerCollection Items { get; }

        /// <summary>How the items line up: in a row (the default) or a column; the caption stays under them.</summary>
        public new Orientation Orientation
        {
            get { return itemsHost.Orientation; }
            set { itemsHost.Orientation = value; }
        }

        /// <summary>The group's background.</summary>
        public Telerik.WinControls.Primitives.FillPrimitive GroupFill { get; }

        /// <summary>The caption sits at the bottom, so the captions of a tab's groups stand in one line.</summary>
        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            SizeF result = base.ArrangeOverride(finalSize);
            RectangleF client = GetClientRectangle(finalSize);
            caption.Arrange(new RectangleF(client.X, client.Bottom - caption.DesiredSize.Height, client.Width, caption.DesiredSize.Height));
            return result;
        }

        /// <summary>The group's caption, shown under its items.</summary>
        public override string Text
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }
    }
}
