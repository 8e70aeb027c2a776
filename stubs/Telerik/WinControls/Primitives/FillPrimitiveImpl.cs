// Part of the stand-in for the UI library: paints an element's background: solid, or a linear/radial blend of its two to four colours.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.Primitives
{
    /// <summary>
    /// Fills the element's shape path, or its rectangle, and paints nothing when the width or
    /// height is zero or less. The brush uses NumberOfColors, clamped to 1–4, of the back colours,
    /// each faded by opacity. A Solid style or a single colour gives no brush when that colour is
    /// transparent. Radial blends the first colour to the last across an ellipse. Linear runs at
    /// GradientAngle, and with three or four colours GradientPercentage and GradientPercentage2,
    /// clamped to 0–1, set the middle stops.
    /// </summary>
    public class FillPrimitiveImpl
    {
        private readonly IFillElement fillElement;
        private readonly IPrimitiveElement primitiveElement;

        public FillPrimitiveImpl(IFillElement fillElement, IPrimitiveElement primitiveElement)
        {
            this.fillElement = fillElement;
            this.primitiveElement = primitiveElement;
        }

        public void PaintFill(IGraphics graphics, float angle, SizeF scale)
        {
            Size size = this.primitiveElement != null ? this.primitiveElement.Size : Size.Empty;
            this.PaintFill(graphics, angle, scale, new RectangleF(PointF.Empty, size));
        }

        public void PaintFill(IGraphics graphics, float angle, SizeF scale, RectangleF rectangle)
        {
            ElementShape shape = this.primitiveElement != null ? this.primitiveElement.GetCurrentShape() : null;
            if (shape == null)
            {
                this.PaintFill(graphics, (GraphicsPath)null, rectangle);
                return;
            }

            using (GraphicsPath path = shape.CreatePath(rectangle))
            {
                this.PaintFill(graphics, path, rectangle);
            }
        }

        /// <summary>Fills the path (or the rectangle where path is null) with the element's colours.</summary>
        public void PaintFill(IGraphics graphics, GraphicsPath path, RectangleF rectangle)
        {
            if (rectangle.Width <= 0 || rectangle.Height <= 0)
            {
                return;
            }

            using (Brush brush = this.CreateBrush(rectangle, graphics.Opacity))
            {
                if (brush == null)
                {
                    return;
                }

                Graphics g = graphics.UnderlayGraphics;
                SmoothingMode old = g.SmoothingMode;
                if (path != null)
                {
                    g.SmoothingMode = this.fillElement.SmoothingMode;
                    g.FillPath(brush, path);
                }
                else
                {
                    g.FillRectangle(brush, rectangle);
                }

                g.SmoothingMode = old;
            }
        }

        private Brush CreateBrush(RectangleF rectangle, float opacity)
        {
            IFillElement e = this.fillElement;
            Color[] colors = new[] { e.BackColor, e.BackColor2, e.BackColor3, e.BackColor4 };
            int count = Math.Max(1, Math.Min(4, e.NumberOfColors));
            for (int i = 0; i < colors.Length; i++)
            {
                colors[i] = opacity >= 1f ? colors[i] : Color.FromArgb((int)(colors[i].A * opacity), colors[i]);
            }

            if (e.GradientStyle == GradientStyles.Solid || count == 1)
            {
                return colors[0].A == 0 ? null : new SolidBrush(colors[0]);
            }

            if (e.GradientStyle == GradientStyles.Radial)
            {
                GraphicsPath ellipse = new GraphicsPath();
                ellipse.AddEllipse(rectangle);
                PathGradientBrush radial = new PathGradientBrush(ellipse);
                radial.CenterColor = colors[0];
                radial.SurroundColors = new[] { colors[count - 1] };
                return radial;
            }

            RectangleF area = new RectangleF(rectangle.X, rectangle.Y, Math.Max(1f, rectangle.Width), Math.Max(1f, rectangle.Height));
            LinearGradientBrush brush = new LinearGradientBrush(area, colors[0], colors[count - 1], e.GradientAngle);
            if (count > 2)
            {
                ColorBlend blend = new ColorBlend(count);
                float p1 = Clamp(e.GradientPercentage);
                float p2 = Math.Max(p1, Clamp(e.GradientPercentage2));
                blend.Colors = count == 3 ? new[] { colors[0], colors[1], colors[2] } : new[] { colors[0], colors[1], colors[2], colors[3] };
                blend.Positions = count == 3 ? new[] { 0f, p1, 1f } : new[] { 0f, p1, p2, 1f };
                brush.InterpolationColors = blend;
            }

            return brush;
        }

        private static float Clamp(float value)
        {
            return Math.Max(0f, Math.Min(1f, value));
        }
    }
}
