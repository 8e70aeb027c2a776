// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A point with an x and a y value, both on numerical axes.</summary>
    public class ScatterDataPoint : DataPoint
    {
        public static readonly int XValuePropertyKey = PropertyKeys.Register(typeof(ScatterDataPoint), "XValue", ChartAreaInvalidateFlags.All);
        public static readonly int YValuePropertyKey = PropertyKeys.Register(typeof(ScatterDataPoint), "YValue", ChartAreaInvalidateFlags.All);
        internal NumericalAxisPlotInfo xPlot;
        internal NumericalAxisPlotInfo yPlot;

        public ScatterDataPoint()
        {
        }

        public ScatterDataPoint(double xValue, double yValue)
        {
            this.XValue = xValue;
            this.YValue = yValue;
        }

        public double? XValue
        {
            get { return this.GetTypedValue<double?>(XValuePropertyKey, null); }
            set { this.SetValue(XValuePropertyKey, value); }
        }

        public double? YValue
        {
            get { return this.GetTypedValue<double?>(YValuePropertyKey, null); }
            set { this.SetValue(YValuePropertyKey, value); }
        }

        public override bool IsInPlotRange
        {
            get { return this.xPlot != null && this.yPlot != null; }
        }

        internal override object GetDefaultLabel()
        {
            return "(" + this.XValue + ", " + this.YValue + ")";
        }

        internal override bool CheckIsEmpty()
        {
            return !this.XValue.HasValue || !this.YValue.HasValue;
        }

        internal override object GetValueForAxis(AxisModel axis)
        {
            return axis.type == AxisType.First ? this.XValue : this.YValue;
        }

        internal override void SetValueFromAxis(AxisModel axis, object value)
        {
            if (axis.type == AxisType.First)
            {
                this.xPlot = value as NumericalAxisPlotInfo;
            }
            else
            {
                this.yPlot = value as NumericalAxisPlotInfo;
            }
        }

        internal override void SetNotInRange(AxisModel axis)
        {
            this.SetValueFromAxis(axis, null);
        }
    }
}
