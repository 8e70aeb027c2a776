// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Whether categories sit between the ticks or on them.</summary>
    public enum AxisPlotMode
    {
        BetweenTicks,
        OnTicks,
        OnTicksPadded,
    }
}
