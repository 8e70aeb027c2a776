// Part of the stand-in for the UI library's diagram: the outline a connection end glides along on a shape.

namespace Telerik.Windows.Diagrams.Core
{
    public enum GlidingStyle
    {
        Rectangle,
        Ellipse,
        Diamond,
        Triangle,
        RightTriangle
    }
}
