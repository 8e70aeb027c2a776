// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles events that name several data points.</summary>
    public delegate void ChartDataPointsEventHandler(object sender, ChartDataPointsEventArgs e);
}
