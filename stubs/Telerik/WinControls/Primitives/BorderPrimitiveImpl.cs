// Part of the stand-in for the UI library: paints an element's border: one line around its shape, or the four sides each in its own colour and width.
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.Primitives
{
    /// <summary>
    /// Paints over the element's size from the origin and follows the current shape's path when
    /// there is one, disposing that path afterwards. FourBorders without a path draws four lines,
    /// each centred half its width inside its edge, and skips a side with no width or a transparent
    /// colour. Otherwise one pen of Width draws ForeColor, faded by the graphics opacity, and
    /// OuterInnerBorders adds an inner rectangle one width further in. Angle and scale go unused.
    /// </summary>
    public class BorderPrimitiveImpl
    {
        private readonly IBorderElement borderElement;
        private readonly IPrimitiveElement primitiveElement;

        public BorderPrimitiveImpl(IBorderElement borderElement, IPrimitiveElement primitiveElement)
        {
            this.borderElement = borderElement;
            this.primitiveElement = primitiveElement;
        }

        public void PaintBorder(IGraphics graphics, float angle, SizeF scale)
        {
            Size size = this.primitiveElement != null ? this.primitiveElement.Size : Size.Empty;
            this.PaintBorder(graphics, angle, scale, new RectangleF(PointF.Empty, size));
        }

        public void PaintBorder(IGraphics graphics, float angle, SizeF scale, RectangleF rectangle)
        {
            ElementShape shape = this.primitiveElement != null ? this.primitiveElement.GetCurrentShape() : null;
            if (shape == null)
            {
                this.PaintBorder(graphics, null, null, rectangle);
                return;
            }

            using (GraphicsPath path = shape.CreatePath(rectangle))
            {
                this.PaintBorder(graphics, shape, path, rectangle);
            }
        }

        /// <summary>Draws the border along the path, or inside the rectangle where path is null.</summary>
        public void PaintBorder(IGraphics graphics, ElementShape shape, GraphicsPath path, RectangleF rectangle)
        {
            IBorderElement e = this.borderElement;
            Graphics g = graphics.UnderlayGraphics;
            if (e.BoxStyle == BorderBoxStyle.FourBorders && path == null)
            {
                this.PaintSide(g, e.LeftColor, e.LeftWidth, rectangle.Left + e.LeftWidth / 2f, rectangle.Top, rectangle.Left + e.LeftWidth / 2f, rectangle.Bottom);
                this.PaintSide(g, e.TopColor, e.TopWidth, rectangle.Left, rectangle.Top + e.TopWidth / 2f, rectangle.Right, rectangle.Top + e.TopWidth / 2f);
                this.PaintSide(g, e.RightColor, e.RightWidth, rectangle.Right - e.RightWidth / 2f, rectangle.Top, rectangle.Right - e.RightWidth / 2f, rectangle.Bottom);
                this.PaintSide(g, e.BottomColor, e.BottomWidth, rectangle.Left, rectangle.Bottom - e.BottomWidth / 2f, rectangle.Right, rectangle.Bottom - e.BottomWidth / 2f);
                return;
            }

            float width = e.Width;
            if (width <= 0 || e.ForeColor.A == 0)
            {
                return;
            }

            using (Pen pen = new Pen(Fade(e.ForeColor, graphics.Opacity), width))
            {
                pen.DashStyle = e.BorderDashStyle;
                if (e.BorderDashStyle == DashStyle.Custom && e.BorderDashPattern != null && e.BorderDashPattern.Length > 0)
                {
                    pen.DashPattern = e.BorderDashPattern;
                }

                SmoothingMode old = g.SmoothingMode;
                g.SmoothingMode = e.SmoothingMode;
                if (path != null)
                {
                    g.DrawPath(pen, path);
                }
                else
                {
                    float half = width / 2f;
                    g.DrawRectangle(pen, rectangle.X + half, rectangle.Y + half, rectangle.Width - width, rectangle.Height - width);
                }

                if (e.BoxStyle == BorderBoxStyle.OuterInnerBorders && path == null && e.InnerColor.A != 0)
                {
                    using (Pen inner = new Pen(Fade(e.InnerColor, graphics.Opacity), width))
                    {
                        g.DrawRectangle(inner, rectangle.X + width * 1.5f, rectangle.Y + width * 1.5f, rectangle.Width - width * 3f, rectangle.Height - width * 3f);
                    }
                }

                g.SmoothingMode = old;
            }
        }

        private void PaintSide(Graphics g, Color color, float width, float x1, float y1, float x2, float y2)
        {
            if (width <= 0 || color.A == 0)
            {
                return;
            }

            using (Pen pen = new Pen(color, width))
            {
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        private static Color Fade(Color color, float opacity)
        {
            return opacity >= 1f ? color : Color.FromArgb((int)(color.A * opacity), color);
        }
    }
}
