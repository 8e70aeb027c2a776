// Part of the stand-in for the UI library's diagram: the handles an item is resized by.

namespace Telerik.Windows.Diagrams.Core
{
    public enum ResizeDirection
    {
        Left,
        Top,
        Right,
        Bottom,
        NorthWestSouthEast,
        NorthEastSouthWest,
        SouthEastNorthWest,
        SouthWestNorthEast
    }
}
