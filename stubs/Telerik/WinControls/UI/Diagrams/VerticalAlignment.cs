// Part of the stand-in for the UI library's diagram: the vertical alignment of an element in its slot.
namespace Telerik.WinControls.UI.Diagrams
{
    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
        Stretch
    }
}
