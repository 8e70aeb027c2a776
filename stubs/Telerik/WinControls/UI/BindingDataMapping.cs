// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>The index a bound member's values are kept under in a data point (see ChartSeriesBindingSource for the others).</summary>
    public enum BindingDataMapping
    {
        Value = 0,
        LegendTitle = 1,
    }
}
