// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>One view of a chart: its area (cartesian, pie, polar or funnel), palette, viewport, zoom and pan; it lays the area out and has it drawn.</summary>
    public class ChartView : UIChartElement, IChartView
    {
        private IChartViewHost owner;
        private ChartArea area;
        private ChartAreaType areaType = ChartAreaType.Cartesian;
        private ChartPalette palette = KnownPalette.Metro;
        private Padding margin = new Padding(10);
        private ChartViewport viewport;
        private double zoomWidth = 1;
        private double zoomHeight = 1;
        private double plotOriginX;
        private double plotOriginY;
        private object dataSource;
        private string dataMember;
        private int suspendRefresh;
        private bool layoutValid;
        private bool showSmartLabels;

        public ChartView(IChartViewHost owner)
        {
            this.owner = owner;
            this.area = this.CreateArea(this.areaType);
        }

        internal override ChartElement Element
        {
            get { return this.area.AreaModel; }
        }

        public IChartViewHost Owner
        {
            get { return this.owner; }
            set { this.owner = value; }
        }

        public string ViewName { get; set; }

        public ChartArea Area
        {
            get { return this.area; }
        }

        public ChartArea AreaDesign
        {
            get { return this.area; }
            set
            {
                if (value == null || value == this.area)
                {
                    return;
                }
                this.SetArea(value);
            }
        }

        public ChartAreaType AreaType
        {
            get { return this.areaType; }
            set
            {
                if (this.areaType == value)
                {
                    return;
                }
                this.areaType = value;
                this.SetArea(this.CreateArea(value));
            }
        }

        public ChartSeriesCollection Series
        {
            get { return this.area.Series; }
        }

        public ChartAxisCollection Axes
        {
            get { return this.area.Axes; }
        }

        public ChartAnnotationCollection Annotations
        {
            get { return this.area.Annotations; }
        }

        public ChartViewControllerCollection Controllers
        {
            get { return this.owner != null ? this.owner.Controlers : null; }
        }

        /// <summary>The colours handed to the series (or to the slices of a pie); the Metro palette unless set.</summary>
        public ChartPalette Palette
        {
            get { return this.palette; }
            set
            {
                this.palette = value;
                this.ApplyPalette();
                this.Invalidate();
            }
        }

        public new Padding Margin
        {
            get { return this.margin; }
            set
            {
                this.margin = value;
                this.layoutValid = false;
                this.Invalidate();
            }
        }

        /// <summary>The rectangle the area is laid out in, in the host element's coordinates.</summary>
        public ChartViewport Viewport
        {
            get { return this.viewport; }
        }

        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                this.RebindSeries();
            }
        }

        public string DataMember
        {
            get { return this.dataMember; }
            set
            {
                this.dataMember = value;
                this.RebindSeries();
            }
        }

        public bool UseDataSource { get; set; } = true;
        /// <summary>
        /// In this stub ShowPanZoom is only a stored flag that nothing reads, unlike the library,
        /// where turning it on adds a ChartPanZoomController to the chart's controllers and turning
        /// it off removes it.
        /// </summary>
        public bool ShowPanZoom { get; set; }
        /// <summary>Whether labels are moved off each other (a smart labels controller is added to the chart).</summary>
        public bool ShowSmartLabels
        {
            get { return this.showSmartLabels; }
            set
            {
                this.showSmartLabels = value;
                ChartViewControllerCollection controllers = this.Controllers;
                if (controllers == null)
                {
                    return;
                }
                SmartLabelsController existing = null;
                foreach (ChartViewController controller in controllers)
                {
                    existing = existing ?? controller as SmartLabelsController;
                }
                if (value && existing == null)
                {
                    controllers.Add(new SmartLabelsController());
                }
                else if (!value && existing != null)
                {
                    controllers.Remove(existing);
                }
                this.PerformRefresh(this, true);
            }
        }
        public bool ShowStillIndicators { get; set; }
        /// <summary>
        /// In this stub ShowTrackBall is only a stored flag, unlike the library, where it adds or
        /// removes a ChartTrackballController.
        /// </summary>
        public bool ShowTrackBall { get; set; }
        /// <summary>
        /// In this stub ShowToolTip is only a stored flag, unlike the library, where it adds or
        /// removes a ChartTooltipController.
        /// </summary>
        public bool ShowToolTip { get; set; }
        public ChartSelectionMode SelectionMode { get; set; }

        public double ZoomWidth
        {
            get { return this.zoomWidth; }
        }

        public double ZoomHeight
        {
            get { return this.zoomHeight; }
        }

        public double PlotOriginX
        {
            get { return this.plotOriginX; }
        }

        public double PlotOriginY
        {
            get { return this.plotOriginY; }
        }

        public double ViewportWidth
        {
            get { return this.viewport.Width; }
        }

        public double ViewportHeight
        {
            get { return this.viewport.Height; }
        }

        public T GetArea<T>() where T : ChartArea
        {
            return this.area as T;
        }

        /// <summary>Zooms the plot; 1 is no zoom. The plot origin stays inside the zoomed plot.</summary>
        public void Zoom(double widthZoomFactor, double heightZoomFactor)
        {
            this.zoomWidth = Math.Max(1, widthZoomFactor);
            this.zoomHeight = Math.Max(1, heightZoomFactor);
            this.Pan(this.plotOriginX, this.plotOriginY);
            this.area.AreaModel.Invalidate(ChartAreaInvalidateFlags.All);
            this.Invalidate();
        }

        /// <summary>Moves a zoomed plot; the offsets are kept between the zoomed size and 0. The area is laid out again (its grid and annotations take the pan in).</summary>
        public void Pan(double panOffsetX, double panOffsetY)
        {
            double minX = -(this.viewport.Width * this.zoomWidth - this.viewport.Width);
            double minY = -(this.viewport.Height * this.zoomHeight - this.viewport.Height);
            this.plotOriginX = RadMath.Coerce(panOffsetX, Math.Min(0, minX), 0);
            this.plotOriginY = RadMath.Coerce(panOffsetY, Math.Min(0, minY), 0);
            this.area.AreaModel.Invalidate(ChartAreaInvalidateFlags.All);
            this.Invalidate();
        }

        public IDisposable DeferRefresh()
        {
            this.SuspendRefresh();
            return new RefreshDeferral(this);
        }

        public void SuspendRefresh()
        {
            this.suspendRefresh++;
        }

        public void ResumeRefresh()
        {
            if (this.suspendRefresh > 0)
            {
                this.suspendRefresh--;
            }
            if (this.suspendRefresh == 0)
            {
                this.Layout();
            }
        }

        /// <summary>Lays the area out again in the last viewport and has the host repaint.</summary>
        public void Layout()
        {
            this.Layout(true);
        }

        public void Layout(bool invalidate)
        {
            this.layoutValid = false;
            this.Layout(new RadRect(this.viewport.X, this.viewport.Y, this.viewport.Width, this.viewport.Height));
            if (invalidate && this.owner != null)
            {
                this.owner.Invalidate();
            }
        }

        /// <summary>Lays the area out in the given rectangle (the viewport, in the host's coordinates) less the view's margin.</summary>
        public void Layout(RadRect rect)
        {
            if (this.suspendRefresh > 0)
            {
                return;
            }
            this.viewport = new ChartViewport((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
            this.area.EnsureSeriesVisualState();
            this.area.AreaModel.view = this;
            this.area.AreaModel.Arrange(new RadRect(rect.X + this.margin.Left, rect.Y + this.margin.Top,
                Math.Max(0, rect.Width - this.margin.Horizontal), Math.Max(0, rect.Height - this.margin.Vertical)), false);
            this.layoutValid = true;
        }

        internal bool IsLayoutValid
        {
            get { return this.layoutValid && this.area.AreaModel.IsArrangeValid; }
        }

        /// <summary>Something changed in an element of the view: lay out again when asked, then repaint.</summary>
        public void PerformRefresh(UIChartElement element, bool layout)
        {
            if (layout)
            {
                this.layoutValid = false;
                this.area.AreaModel.Invalidate(ChartAreaInvalidateFlags.All);
            }
            if (this.suspendRefresh == 0 && this.owner != null)
            {
                this.owner.Invalidate();
            }
        }

        public void PerformRefresh(ChartArea area, bool layout)
        {
            this.PerformRefresh((UIChartElement)area, layout);
        }

        public override void Invalidate()
        {
            if (this.owner != null)
            {
                this.owner.Invalidate();
            }
        }

        /// <summary>Lays out if needed and draws the area on the graphics.</summary>
        public void Draw(Graphics graphics, RectangleF bounds)
        {
            RadRect rect = new RadRect(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            if (!this.IsLayoutValid || this.viewport.Width != bounds.Width || this.viewport.Height != bounds.Height)
            {
                this.Layout(rect);
            }
            this.area.Render(graphics);
        }

        internal void OnSeriesChanged()
        {
            this.ApplyPalette();
            this.RebindSeries();
            this.PerformRefresh(this, true);
        }

        internal void ApplyPalette()
        {
            foreach (ChartSeries series in this.area.Series)
            {
                series.ApplyPaletteInternal();
            }
        }

        private void RebindSeries()
        {
            foreach (ChartSeries series in this.area.Series)
            {
                series.RebindFromView();
            }
        }

        private ChartArea CreateArea(ChartAreaType type)
        {
            switch (type)
            {
                case ChartAreaType.Pie:
                    return new PieArea(this);
                case ChartAreaType.Polar:
                    return new PolarArea(this);
                case ChartAreaType.Funnel:
                    return new FunnelArea(this);
                default:
                    return new CartesianArea(this);
            }
        }

        private void SetArea(ChartArea newArea)
        {
            if (this.area != null)
            {
                this.area.Dettach();
            }
            this.area = newArea;
            this.area.AreaModel.view = this;
            this.area.Attach(this);
            this.area.Owner = this;
            ChartWrapper wrapper = this.owner as ChartWrapper;
            if (wrapper != null && wrapper.ChartElement.LegendElement != null)
            {
                wrapper.ChartElement.LegendElement.Provider = this.area;
            }
            this.PerformRefresh(this, true);
        }

        private sealed class RefreshDeferral : IDisposable
        {
            private ChartView view;

            public RefreshDeferral(ChartView view)
            {
                this.view = view;
            }

            public void Dispose()
            {
                if (this.view != null)
                {
                    this.view.ResumeRefresh();
                    this.view = null;
                }
            }
        }
    }
}
