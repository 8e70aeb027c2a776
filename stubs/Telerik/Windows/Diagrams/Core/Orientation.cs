// Part of the stand-in for the UI library's diagram: horizontal or vertical.

namespace Telerik.Windows.Diagrams.Core
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
