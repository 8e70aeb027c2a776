// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>How many data points the user can select.</summary>
    public enum ChartSelectionMode
    {
        None,
        SingleDataPoint,
        MultipleDataPoints,
    }
}
