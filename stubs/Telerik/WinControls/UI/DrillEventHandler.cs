// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles Drill.</summary>
    public delegate void DrillEventHandler(object sender, DrillEventArgs e);
}
