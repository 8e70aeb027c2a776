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

        /// <summary>The value's place as a drawing angle of a radial axis (degrees clockwise from 3 o'clock, after the area's start angle).</summary>
        public double ConvertToAngle()
        {
            PolarChartAreaModel area = this.Axis != null ? this.Axis.chartArea as PolarChartAreaModel : null;
            double angle = this.NormalizedValue * 360;
            return area != null ? area.NormalizeAngle(angle) : angle;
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
