// Part of the stand-in for the UI library: a rectangle shape with rounded corners.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls
{
    public class RoundRectShape : ElementShape
    {
        public RoundRectShape()
            : this(5)
        {
        }

        public RoundRectShape(int radius)
        {
            this.Radius = radius;
        }

        public int Radius { get; set; }

        /// <summary>
        /// Every corner is rounded here, while the library's RoundRectShape also lets single
        /// corners stay square.
        /// </summary>
        public override GraphicsPath CreatePath(RectangleF bounds)
        {
            float diameter = Math.Min(2f * this.Radius, Math.Min(bounds.Width, bounds.Height));
            if (diameter <= 0f)
            {
                return base.CreatePath(bounds);
            }

            GraphicsPath path = new GraphicsPath();
            path.AddArc(bounds.X, bounds.Y, diameter, diameter, 180f, 90f);
            path.AddArc(bounds.Right - diameter, bounds.Y, diameter, diameter, 270f, 90f);
            path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0f, 90f);
            path.AddArc(bounds.X, bounds.Bottom - diameter, diameter, diameter, 90f, 90f);
            path.CloseFigure();
            return path;
        }
    }
}
