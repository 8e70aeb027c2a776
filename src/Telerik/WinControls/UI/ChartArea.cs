/*
 * Provides the abstract base for a chart drawing surface that owns the series, axes, annotations
 * and selected data points, plus a chart model that derived classes create through CreateModel.
 * The constructor builds the model and then each collection, passing this area to each one. The
 * renderer is created only when it is first needed. The wrapper control is asked first through
 * OnCreateRenderer, and CreateDefaultRenderer is used if that yields nothing. The result is cached
 * until ResetRenderer clears it. Render draws through that renderer. Attaching with series
 * refreshes the owner, and disposal detaches every series and empties its data points.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a drawing surface with an associated coordinates system (<see cref="ChartArea.Axes"/>) and data series (<see cref="ChartArea.Series"/>).
    /// </summary>
    public abstract class ChartArea : UIChartElement, ILegendInfoProvider
    {
        /// <summary>
        /// Stored through the RadProperty value system, with a default of Padding(0) on every side.
        /// </summary>
        public static RadProperty MarginProperty = RadProperty.Register(
            "Margin", typeof(Padding), typeof(UIChartElement),
            new RadPropertyMetadata(new Padding(0)));

        /// <summary>
        /// Cached renderer. It is null until the Renderer getter first runs, and null again after
        /// ResetRenderer.
        /// </summary>
        private IChartRenderer renderer;
        private ChartView owner;

        /// <summary>
        /// Area model built once in the constructor by CreateModel. It is exposed both as AreaModel
        /// and as Element.
        /// </summary>
        private ChartAreaModel chartArea;
        private ChartSeriesCollection series;
        private ChartAxisCollection axes;
        private ChartAnnotationCollection annotations;
        private ChartViewSelectedDataPointCollection selectedDataPoints;

        /// <summary>
        /// Legend entries shown for this area. FunnelPointElement adds its legend items here and
        /// removes them again.
        /// </summary>
        internal abstract LegendItemCollection LegendInfosInternal { get; }

        protected abstract IChartRenderer CreateDefaultRenderer();

        internal abstract ChartAreaModel CreateModel();

        #region Ctors

        public ChartArea()
        {
            // CreateModel is a virtual call made from the base constructor, so an override runs
            // before the derived class's own constructor body and must not rely on fields that
            // body sets.
            this.chartArea = this.CreateModel();
            this.series = new ChartSeriesCollection(this);
            this.axes = new ChartAxisCollection(this);
            this.annotations = new ChartAnnotationCollection(this);
            this.selectedDataPoints = new ChartViewSelectedDataPointCollection(this);
        }

        public ChartArea(ChartView owner)
            : this()
        {
            // The field is assigned directly rather than through the Owner setter, so constructing
            // with an owner does not trigger PerformRefresh.
            this.owner = owner;
        }
        #endregion

        internal virtual IChartRenderer Renderer
        {
            get
            {
                // Creation happens on first read. The wrapper's OnCreateRenderer handler gets the
                // first chance to supply a renderer, and only if it leaves args.Renderer null does
                // CreateDefaultRenderer run.
                if (this.renderer == null)
                {
                    // Without a View there is no wrapper to ask, so the code goes straight to the
                    // default renderer.
                    if (this.View != null)
                    {
                        ChartViewCreateRendererEventArgs args = new ChartViewCreateRendererEventArgs(this);
                        ((ChartWrapper)this.View.Owner).OnCreateRenderer(this, args);
                        if (args.Renderer != null)
                        {
                            this.renderer = args.Renderer;
                        }
                    }

                    if (this.renderer == null)
                    {
                        this.renderer = this.CreateDefaultRenderer();
                    }
                }
                return this.renderer;
            }
        }

        #region Properties

        /// <summary>
        /// When overriden in a derived class, gets the grid rendered in the area.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartGrid Grid
        {
            get
            {
                // The base area has no grid, so GetGrid<T> returns null unless a derived class
                // overrides this.
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the margins, or empty space, between elements in a <see cref="ChartArea"/>.
        /// </summary>
        /// <returns>A <see cref="Padding"/> representing the margins, in pixels of the <see cref="ChartArea"/>.</returns>
        public Padding Margin
        {
            get
            {
                return (Padding)this.GetValue(ChartArea.MarginProperty);
            }
            set
            {
                this.SetValue(ChartArea.MarginProperty, value);
            }
        }

        /// <summary>
        /// Gets the owner.
        /// </summary>
        /// <value>The owner.</value>
        public ChartView Owner
        {
            get
            {
                return this.owner;
            }
            internal set
            {
                this.owner = value;
                // Setting a non-null owner forces a full refresh of this area on it. Setting null
                // only clears the reference.
                if (this.owner != null)
                {
                    this.owner.PerformRefresh(this, true);
                }
            }
        }

        /// <summary>
        /// Gets the axes.
        /// </summary>
        public ChartAxisCollection Axes
        {
            get
            {
                return this.axes;
            }
        }

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public ChartSeriesCollection Series
        {
            get
            {
                return this.series;
            }
        }

        /// <summary>
        /// Gets the Annotations added to the chart.
        /// </summary>
        public ChartAnnotationCollection Annotations
        {
            get
            {
                return this.annotations;
            }
        }

        /// <summary>
        /// Gets the collection of <see cref="ChartViewController"/> instances associated with this <see cref="ChartArea"/>.
        /// </summary>
        public ChartViewControllerCollection Controllers
        {
            get
            {
                return owner.Owner.Controlers;
            }
        }

        public T GetGrid<T>() where T : ChartGrid
        {
            // Uses an 'as' cast, so the result is null both when there is no grid and when the
            // grid is not of type T.
            return this.Grid as T;
        }

        /// <summary>
        /// Gets the collection of data points selected in the <see cref="ChartArea"/>
        /// </summary>
        public ChartViewSelectedDataPointCollection SelectedDataPoints
        {
            get
            {
                return this.selectedDataPoints;
            }
        }

        public ChartAreaModel AreaModel
        {
            get
            {
                return this.chartArea;
            }
        }

        internal override ChartElement Element
        {
            get { return this.chartArea; }
        }

        LegendItemCollection ILegendInfoProvider.LegendInfos
        {
            get { return this.LegendInfosInternal; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Render the surface.
        /// </summary>
        public void Render(Object context)
        {
            // Reading Renderer here may create it, so this check runs after lazy creation has been
            // attempted.
            if (this.Renderer != null)
            {
                // Surface is reset to null after every draw, so each later draw needs a surface
                // assigned again.
                this.Renderer.Draw(context);
                ((ChartRenderer)this.Renderer).Surface = null;
            }
        }

        internal virtual void ResetRenderer()
        {
            // The next read of Renderer repeats the full creation sequence, including raising
            // OnCreateRenderer again.
            this.renderer = null;
        }

        internal void OnNotifyAxesCollectionChanged(Axis axis)
        {
            // Takes effect only for models of type ChartAreaModelWithAxes. It removes the axis
            // model only when that model is currently one of the area model's children, and
            // otherwise does nothing.
            ChartAreaModelWithAxes area = chartArea as ChartAreaModelWithAxes;

            if (area != null && area.children.Contains(axis.Model))
            {
                area.RemoveAxis(axis.Model);
            }
        }

        protected override void OnAttached(UIChartElement parent)
        {
            base.OnAttached(parent);
            // An owner refresh is needed only when there are series to show. An empty area
            // attaches without one.
            if (this.series.Count > 0)
            {
                this.owner.PerformRefresh(this, true);
            }
        }

        protected override void OnDettached()
        {
            // Child elements are cleared before the base detach logic runs.
            this.Children.Clear();
            base.OnDettached();
        }

        /// <summary>
        /// When overridden in a derived class, gets the primary axis for this area.
        /// </summary>
        /// <returns>Returns the primary axis, or null.</returns>
        protected internal virtual Axis GetDefaultFirstAxis()
        {
            // The base area has no primary axis. Derived areas override this to supply one.
            return null;
        }

        protected internal virtual Axis GetDefaultSecondAxis()
        {
            // The base area has no secondary axis either.
            return null;
        }

        protected internal virtual void EnsureSeriesVisualState()
        {
            // Delegates to each series, passing this area, so every series can update its own
            // visual state.
            foreach (ChartSeries series in this.Series)
            {
                series.EnsureVisualState(this);
            }
        }
        #endregion

        protected override void DisposeManagedResources()
        {
            foreach (ChartSeries series in this.series)
            {
                // Each series is detached and its data points cleared before base disposal runs.
                series.Dettach();
                series.DataPoints.ClearDataPoints();
            }

            base.DisposeManagedResources();
        }
    }
}
