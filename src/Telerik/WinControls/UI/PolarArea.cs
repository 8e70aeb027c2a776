/*
 * Provides the chart area for polar charts: it combines a PolarChartAreaModel, a PolarGrid child
 * element, its own legend collection and a PolarRenderer. The grid is added to Children in the
 * constructor and is attached and detached together with the area. StartAngle is stored on the
 * model, and GetDefaultFirstAxis creates a PolarAxis on first use.
 */
using Telerik.Charting;
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PolarArea : ChartArea
    {
        /// <summary>
        /// Null until GetDefaultFirstAxis creates it, after which that instance is reused.
        /// </summary>
        internal PolarAxis firstAxis;
        /// <summary>
        /// Never assigned here, so GetDefaultSecondAxis returns null unless other code sets it.
        /// </summary>
        internal RadialAxis secondAxis;
        private PolarGrid grid;
        private LegendItemCollection legendInfos;
        private bool showGrid = true;

        public PolarArea(ChartView chartView)
            : base(chartView)
        {
            // The single grid instance shared by Grid and GridDesign for the life of the area.
            this.grid = new PolarGrid(this);
            this.Children.Add(this.grid);
            this.legendInfos = new LegendItemCollection();
        }

        internal override ChartAreaModel CreateModel()
        {
            return new PolarChartAreaModel();
        }

        [DefaultValue(true)]
        public bool ShowGrid
        {
            get
            {
                return showGrid;
            }
            set
            {
                // Assigning the current value does nothing and raises no notification.
                if (showGrid != value)
                {
                    this.showGrid = value;
                    this.OnNotifyPropertyChanged("ShowGrid");
                }
            }
        }
        
        /// <summary>
        /// Gets the grid for the PolarArea
        /// </summary>
        [Browsable(false), DefaultValue(null),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ChartGrid Grid
        {
            get
            {
                return this.grid;
            }
        }

        /// <summary>
        /// Gets the chart grid instance. For design time purposes only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PolarGrid GridDesign
        {
            // Returns the same object as Grid, exposed so a designer can serialize the grid's
            // contents.
            get
            {
                return this.grid;
            }
        }
        [DefaultValue(0.0)]
        public double StartAngle
        {
            get 
            {
                // Relies on AreaModel being the PolarChartAreaModel returned by CreateModel.
                return ((PolarChartAreaModel)this.AreaModel).StartAngle;
            }
            set 
            {
                ((PolarChartAreaModel)this.AreaModel).StartAngle = value;
            }
        }

        internal override LegendItemCollection LegendInfosInternal
        {
            get
            {
                return this.legendInfos;
            }
        }

        protected override void OnAttached(UIChartElement parent)
        {
            // The area is attached first, then the grid is attached to the same parent.
            base.OnAttached(parent);
            this.grid.Attach(parent);
        }

        protected override void OnDettached()
        {
            // Detaching runs in reverse order: the grid first, then the area.
            this.grid.Dettach();
            base.OnDettached();
        }

        protected internal override Axis GetDefaultFirstAxis()
        {
            if (this.firstAxis == null)
            {
                this.firstAxis = new PolarAxis();
            }

            return this.firstAxis;
        }

        protected internal override Axis GetDefaultSecondAxis()
        {
            // Unlike the first axis, no default is created here.
            return this.secondAxis;
        }

        protected override IChartRenderer CreateDefaultRenderer()
        {
            return new PolarRenderer(this);
        }
    }
}
