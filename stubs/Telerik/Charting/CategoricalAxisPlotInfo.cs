// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The band of a category on a categorical axis: start and length, as fractions of the axis.</summary>
    public class CategoricalAxisPlotInfo : AxisPlotInfo
    {
        public double Position;
        public double Length;
        public object CategoryKey;
        public double RangePosition;

        public override double CenterX(RadRect rect)
        {
            return rect.X + (this.Position + this.Length / 2) * rect.Width;
        }

        public override double CenterY(RadRect rect)
        {
            return rect.Bottom - (this.Position + this.Length / 2) * rect.Height;
        }

        /// <summary>The category's middle as an angle of a radial axis, in degrees, from the area's start angle.</summary>
        public double ConvertToAngle(PolarChartAreaModel area)
        {
            double angle = (this.Position + this.Length / 2) * 360;
            return area != null ? area.NormalizeAngle(angle) : angle;
        }

        public static CategoricalAxisPlotInfo Create(AxisModel axis, double position, double length, object key)
        {
            CategoricalAxisPlotInfo info = new CategoricalAxisPlotInfo();
            info.Axis = axis;
            info.Position = position;
            info.Length = length;
            info.CategoryKey = key;
            return info;
        }
    }
}
