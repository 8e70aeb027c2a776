// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A point at an angle and a distance from the center of a polar area.</summary>
    public class PolarDataPoint : SingleValueDataPoint
    {
        public static readonly int AnglePropertyKey = PropertyKeys.Register(typeof(PolarDataPoint), "Angle", ChartAreaInvalidateFlags.All);
        internal NumericalAxisPlotInfo valuePlot;
        internal NumericalAxisPlotInfo anglePlot;

        public PolarDataPoint()
        {
        }

        public PolarDataPoint(double value, double angle)
        {
            this.Value = value;
            this.Angle = angle;
        }

        public double Angle
        {
            get { return this.GetTypedValue<double>(AnglePropertyKey, 0); }
            set { this.SetValue(AnglePropertyKey, value); }
        }

        public override bool IsInPlotRange
        {
            get { return this.valuePlot != null && this.anglePlot != null; }
        }

        internal override object GetValueForAxis(AxisModel axis)
        {
            return axis is PolarAxisModel ? this.Value : (object)this.Angle;
        }

        internal override void SetValueFromAxis(AxisModel axis, object value)
        {
            if (axis is PolarAxisModel)
            {
                this.valuePlot = value as NumericalAxisPlotInfo;
            }
            else
            {
                this.anglePlot = value as NumericalAxisPlotInfo;
            }
        }

        internal override void SetNotInRange(AxisModel axis)
        {
            this.SetValueFromAxis(axis, null);
        }
    }
}
