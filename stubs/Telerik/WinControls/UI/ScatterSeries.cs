// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Points placed by an x and a y value on two numerical axes.</summary>
    public class ScatterSeries : CartesianPointSeries
    {
        private ChartSeriesModel model;
        private string xValueMember;
        private string yValueMember;

        public ScatterSeries()
        {
        }

        public ScatterSeries(System.Drawing.SizeF pointSize)
        {
            this.PointSize = pointSize;
        }

        public ScatterSeries(string xValueMember, string yValueMember)
        {
            this.xValueMember = xValueMember;
            this.yValueMember = yValueMember;
        }

        public string XValueMember
        {
            get { return this.xValueMember; }
            set
            {
                this.xValueMember = value;
                this.DataPoints.BindingSource.Bind(value, ChartSeriesBindingSource.XValueIndex);
            }
        }

        public string YValueMember
        {
            get { return this.yValueMember; }
            set
            {
                this.yValueMember = value;
                this.DataPoints.BindingSource.Bind(value, ChartSeriesBindingSource.YValueIndex);
            }
        }

        public override ChartSeriesModel Model
        {
            get { return this.model; }
        }

        protected override ChartDataPointCollection CreateModel()
        {
            this.model = this.CreateScatterModel();
            return new ChartDataPointCollection(this);
        }

        internal virtual ChartSeriesModel CreateScatterModel()
        {
            return new ScatterSeriesModel();
        }

        protected internal override void BindMembers()
        {
            base.BindMembers();
            this.DataPoints.BindingSource.Bind(this.xValueMember, ChartSeriesBindingSource.XValueIndex);
            this.DataPoints.BindingSource.Bind(this.yValueMember, ChartSeriesBindingSource.YValueIndex);
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new ScatterDataPoint();
        }

        internal override DataPoint CreateDataPoint(params double[] value)
        {
            return new ScatterDataPoint(value[0], value.Length > 1 ? value[1] : 0);
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new ScatterPointElement(point);
        }

        protected internal override void ValidatePoint(DataPoint item)
        {
            if (!(item is ScatterDataPoint))
            {
                throw new System.ArgumentException("The DataPoint is not valid for this ChartSeries.");
            }
        }

        /// <summary>Both axes of a scatter series are numerical.</summary>
        internal override void RegisterHorizontalAxis(ChartView chartView)
        {
            if (this.HorizontalAxis == null)
            {
                CartesianArea cartesian = this.area as CartesianArea;
                if (cartesian != null && cartesian.firstAxis is NumericalAxis)
                {
                    this.HorizontalAxis = cartesian.firstAxis;
                }
                else
                {
                    this.HorizontalAxis = new LinearAxis();
                    if (cartesian != null && cartesian.firstAxis == null)
                    {
                        cartesian.firstAxis = this.HorizontalAxis;
                    }
                }
            }
            base.RegisterHorizontalAxis(chartView);
        }

        protected override void OnApplyPalette()
        {
            base.OnApplyPalette();
            PaletteEntry entry = this.Palette;
            if (entry == null)
            {
                return;
            }
            this.SetValue(BorderColorProperty, entry.Fill);
            foreach (DataPointElement point in this.Children)
            {
                point.SetValue(BackColorProperty, entry.Fill);
                point.SetValue(BorderColorProperty, entry.Stroke);
            }
        }
    }
}
