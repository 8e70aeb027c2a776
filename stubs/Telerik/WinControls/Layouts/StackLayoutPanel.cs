// Part of the stand-in for the UI library: a layout panel that lines its children up in a row or column.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.Layouts
{
    public class StackLayoutPanel : LayoutPanel
    {
        public static readonly RadProperty OrientationProperty = RadProperty.Register("Orientation", typeof(Orientation), typeof(StackLayoutPanel), new RadElementPropertyMetadata(Orientation.Horizontal, ElementPropertyOptions.AffectsMeasure));

        public Orientation Orientation
        {
            get { return (Orientation)this.GetValue(OrientationProperty); }
            set { this.SetValue(OrientationProperty, value); }
        }

        public int ElementSpacing { get; set; }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            bool horizontal = this.Orientation == Orientation.Horizontal;
            SizeF result = SizeF.Empty;
            int visible = 0;
            foreach (RadElement child in this.Children)
            {
                child.Measure(horizontal ? new SizeF(float.PositiveInfinity, availableSize.Height) : new SizeF(availableSize.Width, float.PositiveInfinity));
                if (child.Visibility == ElementVisibility.Collapsed)
                {
                    continue;
                }

                visible++;
                result = horizontal
                    ? new SizeF(result.Width + child.DesiredSize.Width, Math.Max(result.Height, child.DesiredSize.Height))
                    : new SizeF(Math.Max(result.Width, child.DesiredSize.Width), result.Height + child.DesiredSize.Height);
            }

            float spacing = Math.Max(0, visible - 1) * this.ElementSpacing;
            return horizontal ? new SizeF(result.Width + spacing, result.Height) : new SizeF(result.Width, result.Height + spacing);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            bool horizontal = this.Orientation == Orientation.Horizontal;
            float position = 0f;
            foreach (RadElement child in this.Children)
            {
                if (child.Visibility == ElementVisibility.Collapsed)
                {
                    continue;
                }

                float length = horizontal ? child.DesiredSize.Width : child.DesiredSize.Height;
                child.Arrange(horizontal ? new RectangleF(position, 0f, length, finalSize.Height) : new RectangleF(0f, position, finalSize.Width, length));
                position += length + this.ElementSpacing;
            }

            return finalSize;
        }
    }
}
