// Part of the stand-in for the UI library's diagram: the data of a mouse action given to the tools: the point on the surface and the point in diagram coordinates.
using System.Windows.Forms;

namespace Telerik.Windows.Diagrams.Core
{
    public class PointerArgs
    {
        public PointerArgs(Point point, Point transformedPoint)
            : this(null, point, transformedPoint)
        {
        }

        public PointerArgs(MouseEventArgs originalMouseEventArgs, Point point, Point transformedPoint)
        {
            this.OriginalMouseEventArgs = originalMouseEventArgs;
            this.Point = point;
            this.TransformedPoint = transformedPoint;
        }

        public MouseEventArgs OriginalMouseEventArgs { get; private set; }

        public Point Point { get; private set; }

        public Point TransformedPoint { get; private set; }
    }
}
