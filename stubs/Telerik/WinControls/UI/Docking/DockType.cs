// Part of the stand-in for the UI library: the kind of a dock window.
namespace Telerik.WinControls.UI.Docking
{
    public enum DockType
    {
        ToolWindow,
        DocumentWindow
    }
}
