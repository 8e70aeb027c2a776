// Part of the stand-in for the UI library: the side a child of a dock layout panel sticks to.
namespace Telerik.WinControls.Layouts
{
    public enum Dock
    {
        Left,
        Top,
        Right,
        Bottom
    }
}
