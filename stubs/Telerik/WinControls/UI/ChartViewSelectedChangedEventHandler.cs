// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles SelectedPointChanged.</summary>
    public delegate void ChartViewSelectedChangedEventHandler(object sender, ChartViewSelectedPointChangedEventArgs e);
}
