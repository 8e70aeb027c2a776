// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A low..high range on a numerical axis, 0 to 1.</summary>
    public class NumericalAxisRangePlotInfo : AxisPlotInfo
    {
        public double NormalizedLow;
        public double NormalizedHigh;
        public double PlotOriginOffset;
        public int SnapBaseTickIndex = -1;

        public override double CenterX(RadRect rect)
        {
            return rect.X + (this.NormalizedLow + this.NormalizedHigh) / 2 * rect.Width;
        }

        public override double CenterY(RadRect rect)
        {
            return rect.Bottom - (this.NormalizedLow + this.NormalizedHigh) / 2 * rect.Height;
        }

        public static NumericalAxisRangePlotInfo Create(AxisModel axis, double plotOriginOffset, double normalizedHigh, double normalizedLow)
        {
            NumericalAxisRangePlotInfo info = new NumericalAxisRangePlotInfo();
            info.Axis = axis;
            info.PlotOriginOffset = plotOriginOffset;
            info.NormalizedHigh = normalizedHigh;
            info.NormalizedLow = normalizedLow;
            return info;
        }
    }
}
