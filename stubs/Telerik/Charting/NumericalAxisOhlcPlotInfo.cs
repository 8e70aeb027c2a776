// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>High, low, open and close on a numerical axis, 0 to 1, with open and close also relative to the range.</summary>
    public class NumericalAxisOhlcPlotInfo : NumericalAxisRangePlotInfo
    {
        public double NormalizedOpen;
        public double NormalizedClose;
        public double RelativeOpen;
        public double RelativeClose;
        public double PhysicalOpen;
        public double PhysicalClose;
        public int SnapOpenTickIndex = -1;
        public int SnapCloseTickIndex = -1;

        public static NumericalAxisOhlcPlotInfo Create(AxisModel axis, double plotOriginOffset, double normalizedHigh, double normalizedLow, double normalizedOpen, double normalizedClose)
        {
            NumericalAxisOhlcPlotInfo info = new NumericalAxisOhlcPlotInfo();
            info.Axis = axis;
            info.PlotOriginOffset = plotOriginOffset;
            info.NormalizedHigh = normalizedHigh;
            info.NormalizedLow = normalizedLow;
            info.NormalizedOpen = normalizedOpen;
            info.NormalizedClose = normalizedClose;
            double range = normalizedHigh - normalizedLow;
            info.RelativeOpen = range == 0 ? 0 : (normalizedOpen - normalizedLow) / range;
            info.RelativeClose = range == 0 ? 0 : (normalizedClose - normalizedLow) / range;
            return info;
        }
    }
}
