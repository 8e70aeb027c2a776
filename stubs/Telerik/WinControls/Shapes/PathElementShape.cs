// Part of the stand-in for the UI library: an outline given by a path, drawn as it is.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls.Shapes
{
    public class PathElementShape : ElementShape
    {
        public PathElementShape(GraphicsPath path, RadElement owner)
        {
            this.Path = path;
            this.Owner = owner;
        }

        public GraphicsPath Path { get; private set; }

        public RadElement Owner { get; private set; }

        /// <summary>The area the path was made for.</summary>
        public RectangleF Bounds { get; set; }

        public override GraphicsPath CreatePath(RectangleF bounds)
        {
            return (GraphicsPath)this.Path.Clone();
        }
    }
}
