// Part of the stand-in for the UI library: the side of a target a window docks to (Fill: into it, as a tab).
namespace Telerik.WinControls.UI.Docking
{
    public enum DockPosition
    {
        Left,
        Top,
        Right,
        Bottom,
        Fill
    }
}
