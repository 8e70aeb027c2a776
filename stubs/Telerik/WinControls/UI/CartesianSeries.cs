// Part of the stand-in for the UI library's chart engine.
using System;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A series on a horizontal and a vertical axis: it takes the area's default axes unless given its own.</summary>
    public abstract class CartesianSeries : ChartSeries
    {
        private string valueMember;
        private string categoryMember;
        private CartesianAxis horizontalAxis;
        private CartesianAxis verticalAxis;
        internal new CartesianArea area;

        protected CartesianSeries()
        {
        }

        protected CartesianSeries(string valueMember)
            : this()
        {
            this.valueMember = valueMember;
        }

        protected CartesianSeries(string valueMember, string categoryMember)
            : this(valueMember)
        {
            this.categoryMember = categoryMember;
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

        public CartesianAxis HorizontalAxis
        {
            get { return this.horizontalAxis; }
            set
            {
                this.horizontalAxis = value;
                if (value != null)
                {
                    value.AxisType = AxisType.First;
                    this.AddToView(value);
                }
                this.AttachAxisModel(value, AxisType.First);
            }
        }

        public CartesianAxis VerticalAxis
        {
            get { return this.verticalAxis; }
            set
            {
                this.verticalAxis = value;
                if (value != null)
                {
                    value.AxisType = AxisType.Second;
                    this.AddToView(value);
                }
                this.AttachAxisModel(value, AxisType.Second);
            }
        }

        /// <summary>The horizontal and the vertical axis.</summary>
        public CartesianAxis[] Axes
        {
            get { return new CartesianAxis[] { this.horizontalAxis, this.verticalAxis }; }
        }

        public ChartSeriesCombineMode CombineMode
        {
            get
            {
                ISupportCombineMode model = this.Model as ISupportCombineMode;
                return model != null ? model.CombineMode : ChartSeriesCombineMode.None;
            }
            set
            {
                this.Model.SetValue(ChartSeriesModel.CombineModePropertyKey, value);
                this.Refresh();
            }
        }

        public object StackGroupKey
        {
            get { return this.Model.GetValue(ChartSeriesModel.StackGroupKeyPropertyKey); }
            set { this.Model.SetValue(ChartSeriesModel.StackGroupKeyPropertyKey, value); }
        }

        /// <summary>An axis given to a series that is in a chart becomes one of the chart's axes.</summary>
        private void AddToView(CartesianAxis axis)
        {
            ChartView view = this.area != null ? this.area.Owner : null;
            if (view != null && !view.Axes.Contains(axis))
            {
                view.Axes.Add(axis);
            }
        }

        private void AttachAxisModel(CartesianAxis axis, AxisType type)
        {
            ChartAreaModelWithAxes areaModel = this.area != null ? this.area.AreaModel as ChartAreaModelWithAxes : null;
            // A series' own axis only counts when it is not the area's primary one.
            AxisModel axisModel = axis != null ? axis.Model : null;
            if (areaModel != null && axisModel != null && (axisModel == areaModel.PrimaryFirstAxis || axisModel == areaModel.PrimarySecondAxis))
            {
                axisModel = null;
            }
            this.Model.SetAxis(axisModel, type);
            this.Refresh();
        }

        protected internal override void BindMembers()
        {
            base.BindMembers();
            this.DataPoints.BindingSource.Bind(this.valueMember, ChartSeriesBindingSource.ValueIndex);
            this.DataPoints.BindingSource.Bind(this.categoryMember, ChartSeriesBindingSource.CategoryIndex);
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new CategoricalDataPoint();
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new CategoricalPointElement(point);
        }

        internal override void ValidateArea(ChartArea area)
        {
            if (!(area is CartesianArea))
            {
                throw new InvalidOperationException(this.GetType().Name + " can be added only to a cartesian area.");
            }
        }

        /// <summary>Gives the series its horizontal axis: its own, added to the view, or the area's default first axis.</summary>
        internal virtual void RegisterHorizontalAxis(ChartView chartView)
        {
            CartesianArea cartesian = this.area as CartesianArea;
            if (this.horizontalAxis == null && cartesian != null)
            {
                this.horizontalAxis = (CartesianAxis)cartesian.GetDefaultFirstAxis();
            }
            if (this.horizontalAxis != null && !chartView.Axes.Contains(this.horizontalAxis))
            {
                chartView.Axes.Add(this.horizontalAxis);
            }
            if (cartesian != null && cartesian.firstAxis == null)
            {
                cartesian.firstAxis = this.horizontalAxis;
            }
            this.AttachAxisModel(this.horizontalAxis, AxisType.First);
        }

        /// <summary>Gives the series its vertical axis: its own, added to the view, or the area's default second axis.</summary>
        internal virtual void RegisterVerticalAxis(ChartView chartView)
        {
            CartesianArea cartesian = this.area as CartesianArea;
            if (this.verticalAxis == null && cartesian != null)
            {
                this.verticalAxis = (CartesianAxis)cartesian.GetDefaultSecondAxis();
            }
            if (this.verticalAxis != null && !chartView.Axes.Contains(this.verticalAxis))
            {
                chartView.Axes.Add(this.verticalAxis);
            }
            if (cartesian != null && cartesian.secondAxis == null)
            {
                cartesian.secondAxis = this.verticalAxis;
            }
            this.AttachAxisModel(this.verticalAxis, AxisType.Second);
        }

        protected override void OnAttached(UIChartElement parent)
        {
            base.OnAttached(parent);
            this.area = parent as CartesianArea;
            ChartView view = this.area != null ? this.area.Owner : null;
            if (view == null)
            {
                return;
            }
            // In a horizontal area the categories run up the vertical axis and the values along the horizontal one.
            if (this.area.Orientation == System.Windows.Forms.Orientation.Horizontal && this.horizontalAxis == null && this.verticalAxis == null && this.area.firstAxis == null)
            {
                CartesianAxis categories = (CartesianAxis)this.area.GetDefaultFirstAxis();
                CartesianAxis values = (CartesianAxis)this.area.GetDefaultSecondAxis();
                categories.AxisType = AxisType.Second;
                values.AxisType = AxisType.First;
                this.horizontalAxis = values;
                this.verticalAxis = categories;
            }
            this.RegisterHorizontalAxis(view);
            this.RegisterVerticalAxis(view);
        }
    }
}
