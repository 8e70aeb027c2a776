// Part of the stand-in for the UI library: a light element that lines its children up in a row or column.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Each child's slot always spans the full client height of a row or width of a column, whereas
    /// the library's stack layout sizes and places a child across the stack by its own stretch and
    /// alignment settings.
    /// </summary>
    public class StackLayoutElement : LightVisualElement
    {
        public static readonly RadProperty OrientationProperty = RadProperty.Register("Orientation", typeof(Orientation), typeof(StackLayoutElement), new RadElementPropertyMetadata(Orientation.Horizontal, ElementPropertyOptions.AffectsMeasure));
        public static readonly RadProperty ElementSpacingProperty = RadProperty.Register("ElementSpacing", typeof(int), typeof(StackLayoutElement), new RadElementPropertyMetadata(0, ElementPropertyOptions.AffectsMeasure));
        public static readonly RadProperty FitInAvailableSizeProperty = RadProperty.Register("FitInAvailableSize", typeof(bool), typeof(StackLayoutElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsMeasure));

        public Orientation Orientation
        {
            get { return (Orientation)this.GetValue(OrientationProperty); }
            set { this.SetValue(OrientationProperty, value); }
        }

        public int ElementSpacing
        {
            get { return (int)this.GetValue(ElementSpacingProperty); }
            set { this.SetValue(ElementSpacingProperty, value); }
        }

        /// <summary>Whether the children are shrunk (in proportion) to fit when they want more room than there is.</summary>
        public bool FitInAvailableSize
        {
            get { return (bool)this.GetValue(FitInAvailableSizeProperty); }
            set { this.SetValue(FitInAvailableSizeProperty, value); }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            Padding inset = this.Padding + this.BorderThickness + this.GetBorderThickness();
            SizeF available = new SizeF(Math.Max(0f, availableSize.Width - inset.Horizontal), Math.Max(0f, availableSize.Height - inset.Vertical));
            bool horizontal = this.Orientation == Orientation.Horizontal;
            float main = 0f;
            float cross = 0f;
            int visible = 0;
            foreach (RadElement child in this.Children)
            {
                child.Measure(horizontal ? new SizeF(float.PositiveInfinity, available.Height) : new SizeF(available.Width, float.PositiveInfinity));
                if (child.Visibility == ElementVisibility.Collapsed)
                {
                    continue;
                }

                visible++;
                main += horizontal ? child.DesiredSize.Width : child.DesiredSize.Height;
                cross = Math.Max(cross, horizontal ? child.DesiredSize.Height : child.DesiredSize.Width);
            }

            main += Math.Max(0, visible - 1) * this.ElementSpacing;
            float limit = horizontal ? available.Width : available.Height;
            if (this.FitInAvailableSize && main > limit)
            {
                main = limit;
            }

            SizeF content = this.MeasureContent(available);
            SizeF result = horizontal ? new SizeF(main, cross) : new SizeF(cross, main);
            return new SizeF(Math.Max(result.Width, content.Width) + inset.Horizontal, Math.Max(result.Height, content.Height) + inset.Vertical);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF client = this.GetClientRectangle(finalSize);
            bool horizontal = this.Orientation == Orientation.Horizontal;
            float total = 0f;
            int visible = 0;
            foreach (RadElement child in this.Children)
            {
                if (child.Visibility != ElementVisibility.Collapsed)
                {
                    visible++;
                    total += horizontal ? child.DesiredSize.Width : child.DesiredSize.Height;
                }
            }

            float spacing = this.ElementSpacing;
            float room = (horizontal ? client.Width : client.Height) - Math.Max(0, visible - 1) * spacing;
            float factor = this.FitInAvailableSize && total > room && total > 0 ? Math.Max(0f, room) / total : 1f;
            bool reverse = horizontal && this.RightToLeft;
            float position = reverse ? client.Right : (horizontal ? client.X : client.Y);
            foreach (RadElement child in this.Children)
            {
                if (child.Visibility == ElementVisibility.Collapsed)
                {
                    continue;
                }

                float length = (horizontal ? child.DesiredSize.Width : child.DesiredSize.Height) * factor;
                RectangleF slot;
                if (horizontal)
                {
                    slot = new RectangleF(reverse ? position - length : position, client.Y, length, client.Height);
                    position += reverse ? -(length + spacing) : length + spacing;
                }
                else
                {
                    slot = new RectangleF(client.X, position, client.Width, length);
                    position += length + spacing;
                }

                child.Arrange(slot);
            }

            return finalSize;
        }
    }
}
