// Part of the stand-in for the UI library's diagram: the horizontal alignment of an element in its slot.
namespace Telerik.WinControls.UI.Diagrams
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }
}
