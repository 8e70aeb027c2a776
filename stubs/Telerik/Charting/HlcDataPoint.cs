// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A categorical point with high, low and close values.</summary>
    public class HlcDataPoint : CategoricalDataPointBase
    {
        public static readonly int HighPropertyKey = PropertyKeys.Register(typeof(HlcDataPoint), "High", ChartAreaInvalidateFlags.All);
        public static readonly int LowPropertyKey = PropertyKeys.Register(typeof(HlcDataPoint), "Low", ChartAreaInvalidateFlags.All);
        public static readonly int ClosePropertyKey = PropertyKeys.Register(typeof(HlcDataPoint), "Close", ChartAreaInvalidateFlags.All);
        internal NumericalAxisOhlcPlotInfo numericalPlot;
        internal bool isInNumericalRange;

        public HlcDataPoint()
        {
        }

        public HlcDataPoint(double high, double low, double close, object category)
        {
            this.High = high;
            this.Low = low;
            this.Close = close;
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

        public double Close
        {
            get { return this.GetTypedValue<double>(ClosePropertyKey, 0); }
            set { this.SetValue(ClosePropertyKey, value); }
        }

        public override bool IsInPlotRange
        {
            get { return this.isInNumericalRange && this.isInCategoricalRange; }
        }

        internal virtual double[] GetNumericalValues()
        {
            return new double[] { this.Low, this.High, this.Close, this.Close };
        }

        internal override object GetValueForAxis(AxisModel axis)
        {
            if (axis is NumericalAxisModel)
            {
                return this.GetNumericalValues();
            }
            return this.Category;
        }

        internal override void SetNumericalPlot(AxisPlotInfo plot)
        {
            this.numericalPlot = plot as NumericalAxisOhlcPlotInfo;
            this.isInNumericalRange = this.numericalPlot != null;
        }
    }
}
