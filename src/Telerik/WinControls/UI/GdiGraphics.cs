/*
 * Static GDI+ helpers for chart drawing: they build and stroke rounded-rectangle paths and pick a
 * gradient brush for a rectangle from a gradient style. Each call creates new GraphicsPath or
 * Brush objects, and the brush returned by GetGradientBrush belongs to the caller.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
	using Telerik.Charting;

	///<exclude/>
    internal static class GdiGraphics
    {
        /// <summary>
        /// Strokes the outline produced by GetRoundedRect, with the same radius at every corner.
        /// </summary>
        public static void DrawRoundRect(Graphics gr, Pen pen, RectangleF rect, float cornerRadius)
        {
            GraphicsPath gp = GetRoundedRect(rect, cornerRadius);
            gr.DrawPath(pen, gp);
        }

        /// <summary>
        /// Fills all eight radius slots with one value, so each corner becomes a circular arc of
        /// that radius.
        /// </summary>
        public static GraphicsPath GetRoundedRect(RectangleF rect, float cornerRadius)
        {
            float[] cornerRadii = new float[8];
            for (int i = 0; i < cornerRadii.Length; i++)
            {
                cornerRadii[i] = cornerRadius;
            }

            return GetRoundedRect(rect, cornerRadii);
        }

        /// <summary>
        /// The array needs at least eight entries, read as a horizontal and a vertical radius per
        /// corner: 0 and 7 top-left, 1 and 2 top-right, 4 and 3 bottom-right, 5 and 6 bottom-left.
        /// The path runs clockwise from the top edge, alternating straight edges with quarter arcs
        /// whose bounding boxes are twice the radii. For a 100x50 rectangle with all radii 10, the
        /// top edge runs from x+10 to x+90 and the top-right arc sits in a 20x20 box in that
        /// corner.
        /// </summary>
        public static GraphicsPath GetRoundedRect(RectangleF rect, float[] cornerRadius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(rect.X + cornerRadius[0], rect.Y, rect.Right - cornerRadius[1], rect.Y);
            gp.AddArc(rect.Right - 2 * cornerRadius[1], rect.Y, 2 * cornerRadius[1], 2 * cornerRadius[2], 270, 90); // top right
            gp.AddLine(rect.Right, rect.Y + cornerRadius[2], rect.Right, rect.Bottom - cornerRadius[3]);
            gp.AddArc(rect.Right - 2 * cornerRadius[4], rect.Bottom - 2 * cornerRadius[3], 2 * cornerRadius[4], 2 * cornerRadius[3], 0, 90); // bottom right
            gp.AddLine(rect.Right - cornerRadius[4], rect.Bottom, rect.X + cornerRadius[5], rect.Bottom);
            gp.AddArc(rect.X, rect.Bottom - 2 * cornerRadius[6], 2 * cornerRadius[5], 2 * cornerRadius[6], 90, 90); // bottom left
            gp.AddLine(rect.X, rect.Bottom - cornerRadius[6], rect.X, rect.Y + cornerRadius[7]);
            gp.AddArc(rect.X, rect.Y, 2 * cornerRadius[0], 2 * cornerRadius[7], 180, 90); // top left

            return gp;
        }

        public static System.Drawing.Brush GetGradientBrush(RectangleF rectangle, Color firstColor, Color secondColor, ChartGradientStyle type)
        {
            System.Drawing.Brush brush = null;
            float angle = 0f;
            const int radian = 180;

            // A zero-width or zero-height rectangle cannot define a gradient, so a plain black
            // brush is returned instead.
            if (rectangle.Height == 0 || rectangle.Width == 0)
            {
                return new SolidBrush(Color.Black);
            }

            if ((type == ChartGradientStyle.LeftRight) || (type == ChartGradientStyle.VerticalCenter))
            {
                angle = 0f;
            }
            else if ((type == ChartGradientStyle.TopBottom) || (type == ChartGradientStyle.HorizontalCenter))
            {
                angle = 90f;
            }
            else if (type == ChartGradientStyle.DiagonalLeft)
            {
                // The diagonal angle is the arctangent of width over height converted to degrees:
                // a 100x100 rectangle gives 45, and DiagonalRight mirrors this to 180 - 45 = 135.
                angle = (float)(Math.Atan(rectangle.Width / rectangle.Height) * radian / Math.PI);
            }
            else if (type == ChartGradientStyle.DiagonalRight)
            {
                angle = (float)(radian - Math.Atan(rectangle.Width / rectangle.Height) * radian / Math.PI);
            }

            switch (type)
            {
                case (ChartGradientStyle.TopBottom):
                case (ChartGradientStyle.LeftRight):
                case (ChartGradientStyle.DiagonalLeft):
                case (ChartGradientStyle.DiagonalRight):
                case (ChartGradientStyle.HorizontalCenter):
                case (ChartGradientStyle.VerticalCenter):
                {
                    RectangleF rect1 = new RectangleF(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                    if (type == ChartGradientStyle.HorizontalCenter)
                    {
                        // The gradient spans only the upper half of the height; the TileFlipX wrap
                        // mode repeats it over the rest of the rectangle.
                        rect1.Height = rect1.Height / 2;
                        brush = new LinearGradientBrush(rect1, firstColor, secondColor, angle)
                        {
                            WrapMode = WrapMode.TileFlipX
                        };
                        return brush;
                    }
                    else if (type == ChartGradientStyle.VerticalCenter)
                    {
                        rect1.Width = rect1.Width / 2;
                        brush = new LinearGradientBrush(rect1, firstColor, secondColor, angle)
                        {
                            WrapMode = WrapMode.TileFlipX
                        };
                        return brush;
                    }
                    return new LinearGradientBrush(rectangle, firstColor, secondColor, angle);
                }
                
                default:
                {
                    // Every other style gets a path gradient, with the first color at the centre
                    // of the rectangle path blending out to the second color at its edge. The path
                    // is disposed once the brush has been built from it.
                    GraphicsPath path = new GraphicsPath();
                    path.AddRectangle(rectangle);
                    brush = new PathGradientBrush(path)
                    {
                        CenterColor = firstColor,
                        SurroundColors = new Color[] { secondColor }
                    };
                    path.Dispose();
                    return brush;
                }
            }
        }
    }
}
