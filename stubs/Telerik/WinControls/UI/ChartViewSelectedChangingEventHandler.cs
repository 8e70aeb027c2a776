// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles SelectedPointChanging.</summary>
    public delegate void ChartViewSelectedChangingEventHandler(object sender, ChartViewSelectedPointChangingEventArgs e);
}
