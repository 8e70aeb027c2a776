// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Open-high-low-close bars.</summary>
    public class OhlcSeries : HlcSeries
    {
        private string openValueMember;

        public OhlcSeries()
        {
        }

        public OhlcSeries(string openValueMember, string highValueMember, string lowValueMember, string closeValueMember)
            : base(highValueMember, lowValueMember, closeValueMember)
        {
            this.openValueMember = openValueMember;
        }

        public string OpenValueMember
        {
            get { return this.openValueMember; }
            set
            {
                this.openValueMember = value;
                this.DataPoints.BindingSource.Bind(value, ChartSeriesBindingSource.OpenIndex);
            }
        }

        protected internal override void BindMembers()
        {
            base.BindMembers();
            this.DataPoints.BindingSource.Bind(this.openValueMember, ChartSeriesBindingSource.OpenIndex);
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new OhlcDataPoint();
        }

        internal override DataPoint CreateDataPoint(params double[] value)
        {
            return new OhlcDataPoint(value[0], value[1], value[2], value[3], null);
        }

        protected internal override void ValidatePoint(DataPoint item)
        {
            if (!(item is OhlcDataPoint))
            {
                throw new System.ArgumentException("The DataPoint is not valid for this ChartSeries.");
            }
        }
    }
}
