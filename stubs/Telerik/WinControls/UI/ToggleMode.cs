// Part of the stand-in for the UI library: which click expands or collapses a tree node.
namespace Telerik.WinControls.UI
{
    public enum ToggleMode
    {
        None,
        SingleClick,
        DoubleClick
    }
}
