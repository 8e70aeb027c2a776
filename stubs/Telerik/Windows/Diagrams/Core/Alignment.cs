// Part of the stand-in for the UI library's diagram: the sides and centres items are aligned to.

namespace Telerik.Windows.Diagrams.Core
{
    public enum Alignment
    {
        Left,
        Top,
        Right,
        Bottom,
        Center,
        Middle
    }
}
