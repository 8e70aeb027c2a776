// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles CreateRenderer.</summary>
    public delegate void ChartViewCreateRendererEventHandler(object sender, ChartViewCreateRendererEventArgs e);
}
