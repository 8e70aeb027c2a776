// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A waterfall step on a numerical axis: where it starts and ends, 0 to 1.</summary>
    public class NumericalAxisWaterfallPlotInfo : NumericalAxisRangePlotInfo
    {
        public double NormalizedValue;
        public double NormalizedStart;
        public double NormalizedEnd;
        public double NormalizedFrom;
        public double NormalizedTo;
    }
}
