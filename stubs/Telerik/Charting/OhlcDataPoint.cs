// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A categorical point with open, high, low and close values.</summary>
    public class OhlcDataPoint : HlcDataPoint
    {
        public static readonly int OpenPropertyKey = PropertyKeys.Register(typeof(OhlcDataPoint), "Open", ChartAreaInvalidateFlags.All);

        public OhlcDataPoint()
        {
        }

        public OhlcDataPoint(double open, double high, double low, double close, object category)
            : base(high, low, close, category)
        {
            this.Open = open;
        }

        public double Open
        {
            get { return this.GetTypedValue<double>(OpenPropertyKey, 0); }
            set { this.SetValue(OpenPropertyKey, value); }
        }

        public bool IsFalling
        {
            get { return this.Close < this.Open; }
        }

        internal override double[] GetNumericalValues()
        {
            return new double[] { this.Low, this.High, this.Close, this.Open };
        }
    }
}
