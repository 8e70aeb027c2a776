// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles CreatePointElement.</summary>
    public delegate void ChartViewCreatePointElementEventHandler(object sender, ChartViewCreatePointElementEventArgs e);
}
