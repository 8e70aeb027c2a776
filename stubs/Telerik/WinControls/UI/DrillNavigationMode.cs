// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>How the drill navigation shows.</summary>
    public enum DrillNavigationMode
    {
        Buttons,
        Breadcrumb,
    }
}
