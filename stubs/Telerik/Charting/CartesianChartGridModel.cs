// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The grid of a cartesian area: lines at the ticks of both primary axes across the plot rectangle.</summary>
    public class CartesianChartGridModel : ChartElement
    {
    }
}
