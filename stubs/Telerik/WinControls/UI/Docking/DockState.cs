// Part of the stand-in for the UI library: where a dock window lives.
namespace Telerik.WinControls.UI.Docking
{
    public enum DockState
    {
        Docked,
        TabbedDocument,
        AutoHide,
        Floating,
        Hidden
    }
}
