// Part of the stand-in for the UI library: what is being dragged.
namespace Telerik.WinControls.UI.Docking
{
    public enum DragDropContext
    {
        Invalid,
        FloatingWindow,
        ToolTabStrip,
        ToolWindow,
        DocumentWindow
    }
}
