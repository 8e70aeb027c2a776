// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The grid of a polar area: circles at the value ticks and rays at the angle ticks.</summary>
    public class PolarChartGridModel : ChartElement
    {
    }
}
