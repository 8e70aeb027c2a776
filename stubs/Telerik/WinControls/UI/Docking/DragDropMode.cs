// Part of the stand-in for the UI library: whether a drag floats the window at once or drags an outline.
namespace Telerik.WinControls.UI.Docking
{
    public enum DragDropMode
    {
        Auto,
        Immediate,
        Preview
    }
}
