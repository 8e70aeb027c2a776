// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A slice of a pie: its value, share, angles and legend title.</summary>
    public class PieDataPoint : SingleValueDataPoint
    {
        public static readonly int OffsetFromCenterPropertyKey = PropertyKeys.Register(typeof(PieDataPoint), "OffsetFromCenter", ChartAreaInvalidateFlags.InvalidateSeries);
        public static readonly int RadiusAspectRatioPropertyKey = PropertyKeys.Register(typeof(PieDataPoint), "RadiusAspectRatio", ChartAreaInvalidateFlags.InvalidateSeries);
        public static readonly int LegendTitlePropertyKey = PropertyKeys.Register(typeof(PieDataPoint), "LegendTitle", ChartAreaInvalidateFlags.None);
        internal double startAngle;
        internal double sweepAngle;
        internal double normalizedValue;

        public PieDataPoint()
        {
        }

        public PieDataPoint(double value)
        {
            this.Value = value;
        }

        public PieDataPoint(double value, string legendTitle)
            : this(value)
        {
            this.LegendTitle = legendTitle;
        }

        public double StartAngle
        {
            get { return this.startAngle; }
        }

        public double SweepAngle
        {
            get { return this.sweepAngle; }
        }

        /// <summary>The point's share of the series total, 0 to 1.</summary>
        public double Percent
        {
            get { return this.normalizedValue; }
        }

        public string LegendTitle
        {
            get
            {
                if (this.DataItem != null && this.boundMembers != null && this.boundMembers.ContainsKey(1))
                {
                    return this.GetBoundValue<string>(1);
                }
                return this.GetTypedValue<string>(LegendTitlePropertyKey, null);
            }
            set
            {
                this.SetValue(LegendTitlePropertyKey, value);
            }
        }

        public double OffsetFromCenter
        {
            get { return this.GetTypedValue<double>(OffsetFromCenterPropertyKey, 0d); }
            set { this.SetValue(OffsetFromCenterPropertyKey, value); }
        }

        public float RadiusAspectRatio
        {
            get { return this.GetTypedValue<float>(RadiusAspectRatioPropertyKey, 1f); }
            set { this.SetValue(RadiusAspectRatioPropertyKey, value); }
        }

        internal override object GetDefaultLabel()
        {
            return this.normalizedValue;
        }
    }
}
