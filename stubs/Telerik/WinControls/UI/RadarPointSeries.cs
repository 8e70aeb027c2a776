// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Points of categories round a polar area (radar): one category per angle.</summary>
    public class RadarPointSeries : PolarSeries
    {
        private RadarSeriesModel model;
        private string valueMember;
        private string categoryMember;

        public RadarPointSeries()
        {
        }

        public RadarPointSeries(string valueMember)
        {
            this.valueMember = valueMember;
        }

        public RadarPointSeries(SizeF pointSize)
        {
            this.PointSize = pointSize;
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

        public string CategoryMember
        {
            get { return this.categoryMember; }
            set
            {
                this.categoryMember = value;
                this.DataPoints.BindingSource.Bind(value, ChartSeriesBindingSource.CategoryIndex);
            }
        }

        protected override ChartDataPointCollection CreateModel()
        {
            this.model = new RadarSeriesModel();
            return new ChartDataPointCollection(this);
        }

        protected internal override void BindMembers()
        {
            base.BindMembers();
            this.DataPoints.BindingSource.Bind(this.valueMember, ChartSeriesBindingSource.ValueIndex);
            this.DataPoints.BindingSource.Bind(this.categoryMember, ChartSeriesBindingSource.CategoryIndex);
        }

        internal override RadialAxis CreateDefaultRadialAxis()
        {
            return new CategoricalRadialAxis();
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new CategoricalDataPoint();
        }

        internal override DataPoint CreateDataPoint(params double[] value)
        {
            return new CategoricalDataPoint(value[0]);
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new RadarPointElement(point);
        }

        protected internal override void ValidatePoint(DataPoint item)
        {
            if (!(item is CategoricalDataPoint))
            {
                throw new ArgumentException("The DataPoint is not valid for this ChartSeries.");
            }
        }
    }
}
