// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles CreatePoint.</summary>
    public delegate void ChartViewCreatePointEventHandler(object sender, ChartViewCreatePointEventArgs e);
}
