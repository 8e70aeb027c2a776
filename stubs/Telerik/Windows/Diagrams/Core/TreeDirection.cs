// Part of the stand-in for the UI library's diagram: the direction a tree grows in.

namespace Telerik.Windows.Diagrams.Core
{
    public enum TreeDirection
    {
        Undefined,
        None,
        Down,
        Up,
        Left,
        Right,
        Radial
    }
}
