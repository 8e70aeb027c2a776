// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The root of the layout tree of one area: it holds the series and arranges them in its plot rectangle.</summary>
    public class ChartAreaModel : ChartElement
    {
        internal IChartView view;
        internal readonly ChartPlotAreaModel plotArea = new ChartPlotAreaModel();
        private readonly ElementCollection<ChartSeriesModel> series;
        private int updateCount;
        internal ChartAreaInvalidateFlags invalidateFlags = ChartAreaInvalidateFlags.All;

        public ChartAreaModel()
        {
            this.chartArea = this;
            this.series = new ElementCollection<ChartSeriesModel>(this);
            this.plotArea.parent = this;
            this.plotArea.chartArea = this;
        }

        public IChartView View
        {
            get { return this.view; }
            set { this.view = value; }
        }

        public override object Presenter
        {
            get { return this.presenter ?? this.view; }
        }

        public ChartPlotAreaModel PlotArea
        {
            get { return this.plotArea; }
        }

        public ElementCollection<ChartSeriesModel> Series
        {
            get { return this.series; }
        }

        public ElementCollection<ChartAnnotationModel> Annotations
        {
            get { return this.plotArea.Annotations; }
        }

        public bool IsUpdating
        {
            get { return this.updateCount > 0; }
        }

        public void BeginUpdate()
        {
            this.updateCount++;
        }

        public void EndUpdate()
        {
            if (this.updateCount > 0)
            {
                this.updateCount--;
            }
            if (this.updateCount == 0)
            {
                this.Invalidate(ChartAreaInvalidateFlags.All);
            }
        }

        public void Invalidate(ChartAreaInvalidateFlags flags)
        {
            this.InvalidateCore(flags);
        }

        internal virtual void InvalidateCore(ChartAreaInvalidateFlags flags)
        {
            this.invalidateFlags |= flags;
            this.isArrangeValid = false;
            foreach (ChartSeriesModel model in this.series)
            {
                model.isArrangeValid = false;
            }
        }

        internal override void OnChildInserted(int index, ChartNode child)
        {
            base.OnChildInserted(index, child);
            this.Invalidate(ChartAreaInvalidateFlags.All);
        }

        internal override void OnChildRemoved(int index, ChartNode child)
        {
            base.OnChildRemoved(index, child);
            this.Invalidate(ChartAreaInvalidateFlags.All);
        }

        /// <summary>The rectangle the series are drawn in, inside the area's rectangle.</summary>
        internal virtual RadRect ArrangePlotArea(RadRect rect)
        {
            return rect;
        }

        internal override RadRect ArrangeOverride(RadRect rect)
        {
            RadRect plot = this.ArrangePlotArea(rect);
            this.plotArea.layoutSlot = plot;
            this.plotArea.isArrangeValid = true;
            foreach (ChartSeriesModel model in this.series)
            {
                model.Arrange(plot, false);
            }
            foreach (ChartAnnotationModel annotation in this.plotArea.Annotations)
            {
                annotation.Arrange(plot, false);
            }
            this.invalidateFlags = ChartAreaInvalidateFlags.None;
            return rect;
        }
    }
}
