// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A value on a numerical axis: its place and the place of the axis origin, 0 to 1.</summary>
    public class NumericalAxisPlotInfo : AxisPlotInfo
    {
        public double NormalizedValue;
        public double PlotOriginOffset;
        public int SnapBaseTickIndex = -1;

        public override double CenterX(RadRect rect)
        {
            return rect.X + this.NormalizedValue * rect.Width;
        }

        public override double CenterY(RadRect rect)
        {
            return rect.Bottom - this.NormalizedValue * rect.Height;
        }

        /// <summary>The value's place as an angle of a radial axis, in degrees.</summary>
        public double ConvertToAngle()
        {
            return this.NormalizedValue * 360;
        }

        public static NumericalAxisPlotInfo Create(AxisModel axis, double plotOriginOffset, double normalizedValue)
        {
            NumericalAxisPlotInfo info = new NumericalAxisPlotInfo();
            info.Axis = axis;
            info.PlotOriginOffset = plotOriginOffset;
            info.NormalizedValue = normalizedValue;
            return info;
        }
    }
}
