// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The rectangle of an area that its series are drawn in.</summary>
    public class ChartPlotAreaModel : ChartElement
    {
    }
}
