// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A categorical point with a low and a high value.</summary>
    public class RangeDataPoint : CategoricalDataPointBase
    {
        public static readonly int HighPropertyKey = PropertyKeys.Register(typeof(RangeDataPoint), "High", ChartAreaInvalidateFlags.All);
        public static readonly int LowPropertyKey = PropertyKeys.Register(typeof(RangeDataPoint), "Low", ChartAreaInvalidateFlags.All);
        internal NumericalAxisRangePlotInfo numericalPlot;
        internal bool isInNumericalRange;

        public RangeDataPoint()
        {
        }

        public RangeDataPoint(double high, double low)
        {
            this.High = high;
            this.Low = low;
        }

        public RangeDataPoint(double high, double low, object category)
            : this(high, low)
        {
            this.Category = category;
        }

        public double High
        {
            get { return this.GetTypedValue<double>(HighPropertyKey, 0); }
            set { this.SetValue(HighPropertyKey, value); }
        }

        public double Low
        {
            get { return this.GetTypedValue<double>(LowPropertyKey, 0); }
            set { this.SetValue(LowPropertyKey, value); }
        }

        public override bool IsInPlotRange
        {
            get { return this.isInNumericalRange && this.isInCategoricalRange; }
        }

        internal override object GetDefaultLabel()
        {
            return this.Low + " - " + this.High;
        }

        internal override object GetValueForAxis(AxisModel axis)
        {
            if (axis is NumericalAxisModel)
            {
                return new double[] { this.Low, this.High };
            }
            return this.Category;
        }

        internal override void SetNumericalPlot(AxisPlotInfo plot)
        {
            this.numericalPlot = plot as NumericalAxisRangePlotInfo;
            this.isInNumericalRange = this.numericalPlot != null;
        }
    }
}
