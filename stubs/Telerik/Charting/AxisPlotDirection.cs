// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The direction values grow in for a series: up (Vertical) or right (Horizontal).</summary>
    public enum AxisPlotDirection
    {
        Vertical,
        Horizontal,
    }
}
