// Part of the stand-in for the UI library: places a size inside a rectangle by a content alignment; string alignments of a content alignment.
using System.Drawing;

namespace Telerik.WinControls
{
    /// <summary>
    /// Turns a content alignment into horizontal and vertical string alignments and places a size
    /// inside a rectangle by it: MiddleCenter puts a 20-wide size in a 100-wide rectangle at X +
    /// 40; it also mirrors a rectangle left to right within another.
    /// </summary>
    public static class LayoutUtils
    {
        public static StringAlignment HorizontalOf(ContentAlignment alignment)
        {
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
            {
                return StringAlignment.Center;
            }

            return (alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? StringAlignment.Far : StringAlignment.Near;
        }

        public static StringAlignment VerticalOf(ContentAlignment alignment)
        {
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
            {
                return StringAlignment.Center;
            }

            return (alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? StringAlignment.Far : StringAlignment.Near;
        }

        // Mirrors a rectangle from left to right inside another.
        public static RectangleF RTLTranslateNonRelative(RectangleF rectangle, RectangleF within)
        {
            return new RectangleF(within.Right - (rectangle.X - within.X) - rectangle.Width, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        public static RectangleF Align(SizeF size, RectangleF rectangle, ContentAlignment alignment)
        {
            float x = rectangle.X;
            float y = rectangle.Y;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
            {
                x += (rectangle.Width - size.Width) / 2f;
            }
            else if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
            {
                x += rectangle.Width - size.Width;
            }

            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
            {
                y += (rectangle.Height - size.Height) / 2f;
            }
            else if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
            {
                y += rectangle.Height - size.Height;
            }

            return new RectangleF(x, y, size.Width, size.Height);
        }
    }
}
