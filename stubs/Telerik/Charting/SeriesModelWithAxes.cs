// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A series model plotted against a horizontal (first) and a vertical (second) axis.</summary>
    public class SeriesModelWithAxes<T> : DataPointSeriesModel<T>, ISupportCombineMode, ISeriesWithAxes where T : DataPoint
    {
        internal AxisModel firstAxis;
        internal AxisModel secondAxis;

        AxisModel ISeriesWithAxes.OwnFirstAxis
        {
            get { return this.firstAxis; }
        }

        AxisModel ISeriesWithAxes.OwnSecondAxis
        {
            get { return this.secondAxis; }
        }

        public AxisModel FirstAxis
        {
            get { return this.firstAxis ?? (this.chartArea is ChartAreaModelWithAxes ? ((ChartAreaModelWithAxes)this.chartArea).primaryFirstAxis : null); }
        }

        public AxisModel SecondAxis
        {
            get { return this.secondAxis ?? (this.chartArea is ChartAreaModelWithAxes ? ((ChartAreaModelWithAxes)this.chartArea).primarySecondAxis : null); }
        }

        public ChartSeriesCombineMode CombineMode
        {
            get { return this.GetTypedValue<ChartSeriesCombineMode>(CombineModePropertyKey, this.DefaultCombineMode); }
            set { this.SetValue(CombineModePropertyKey, value); }
        }

        public object StackGroupKey
        {
            get { return this.GetValue(StackGroupKeyPropertyKey); }
            set { this.SetValue(StackGroupKeyPropertyKey, value); }
        }

        internal virtual ChartSeriesCombineMode DefaultCombineMode
        {
            get { return ChartSeriesCombineMode.None; }
        }

        internal virtual AxisPlotMode DefaultPlotMode
        {
            get { return AxisPlotMode.BetweenTicks; }
        }

        public AxisPlotDirection PlotDirection
        {
            get { return this.GetTypedValue<AxisPlotDirection>(AxisModel.PlotDirectionPropertyKey, AxisPlotDirection.Vertical); }
        }

        public void AttachAxis(AxisModel axis, AxisType type)
        {
            if (type == AxisType.First)
            {
                this.firstAxis = axis;
            }
            else
            {
                this.secondAxis = axis;
            }
            this.Invalidate();
        }

        internal override void SetAxis(AxisModel axis, AxisType type)
        {
            this.AttachAxis(axis, type);
        }

        public void DetachAxis(AxisModel axis)
        {
            if (this.firstAxis == axis)
            {
                this.firstAxis = null;
            }
            if (this.secondAxis == axis)
            {
                this.secondAxis = null;
            }
            this.Invalidate();
        }

        /// <summary>The plot rectangle grown by the view's zoom; panning is applied when drawing.</summary>
        internal RadRect GetZoomedRect(RadRect rect)
        {
            IChartView view = this.chartArea != null ? this.chartArea.view : null;
            if (view == null)
            {
                return rect;
            }
            return new RadRect(rect.X, rect.Y, rect.Width * view.ZoomWidth, rect.Height * view.ZoomHeight);
        }
    }
}
