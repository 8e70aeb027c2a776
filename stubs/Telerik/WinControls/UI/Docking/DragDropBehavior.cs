// Part of the stand-in for the UI library: whether the drag follows the mouse by itself or is driven by calls.
namespace Telerik.WinControls.UI.Docking
{
    public enum DragDropBehavior
    {
        Auto,
        Manual
    }
}
