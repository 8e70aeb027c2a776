// Part of the stand-in for the UI library (used by the diagram's ribbon bar): where a drop-down button shows its arrow.
namespace Telerik.WinControls.UI
{
    public enum DropDownButtonArrowPosition
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
