// Part of the stand-in for the UI library's diagram: when a scroll bar is shown.

namespace Telerik.WinControls.UI.Diagrams
{
    public enum ScrollBarVisibility
    {
        Disabled,
        Auto,
        Hidden,
        Visible
    }
}
