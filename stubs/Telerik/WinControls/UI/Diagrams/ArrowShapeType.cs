// Part of the stand-in for the UI library's diagram: the predefined arrow shapes.

namespace Telerik.WinControls.UI.Diagrams
{
    public enum ArrowShapeType
    {
        Arrow1,
        Arrow2,
        Arrow3,
        Arrow4,
        Arrow5,
        Arrow6,
        Arrow7,
        Arrow8,
        DoubleArrow1,
        DoubleArrow2,
        DoubleArrow3,
        DoubleArrow4,
        DoubleArrow5
    }
}
