// Part of the stand-in for the UI library's chart engine.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>The rectangle a chart view lays its area out in.</summary>
    public struct ChartViewport
    {
        public ChartViewport(float x, float y, float width, float height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public float X;
        public float Y;
        public float Width;
        public float Height;

        public float Right
        {
            get { return this.X + this.Width; }
        }

        public float Bottom
        {
            get { return this.Y + this.Height; }
        }

        public PointF Center
        {
            get { return new PointF(this.X + this.Width / 2, this.Y + this.Height / 2); }
        }

        public static implicit operator RectangleF(ChartViewport viewport)
        {
            return new RectangleF(viewport.X, viewport.Y, viewport.Width, viewport.Height);
        }
    }
}
