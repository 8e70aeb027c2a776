// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Polar points placed by value and angle.</summary>
    public class PolarPointSeries : PolarSeries
    {
        private PolarSeriesModel model;
        private string valueMember;
        private string angleMember;

        public PolarPointSeries()
        {
        }

        public PolarPointSeries(string valueMember, string angleMember)
        {
            this.valueMember = valueMember;
            this.angleMember = angleMember;
        }

        public override ChartSeriesModel Model
        {
            get { return this.model; }
        }

        public string ValueMember
        {
            get { return this.valueMember; }
            set
            {
                this.valueMember = value;
                this.DataPoints.BindingSource.Bind(value, ChartSeriesBindingSource.ValueIndex);
            }
        }

        public string AngleMember
        {
            get { return this.angleMember; }
            set
            {
                this.angleMember = value;
                this.DataPoints.BindingSource.Bind(value, ChartSeriesBindingSource.XValueIndex);
            }
        }

        protected override ChartDataPointCollection CreateModel()
        {
            this.model = new PolarSeriesModel();
            return new ChartDataPointCollection(this);
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new PolarDataPoint();
        }

        internal override DataPoint CreateDataPoint(params double[] value)
        {
            return new PolarDataPoint(value[0], value.Length > 1 ? value[1] : 0);
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new PolarPointElement(point);
        }

        protected internal override void ValidatePoint(DataPoint item)
        {
            if (!(item is PolarDataPoint))
            {
                throw new ArgumentException("The DataPoint is not valid for this ChartSeries.");
            }
        }
    }
}
