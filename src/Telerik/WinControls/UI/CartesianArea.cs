/*
 * Puts a Cartesian chart area on a ChartView: one CartesianGrid, default first and second axes
 * that are created on demand, a legend item collection, and an Orientation that can be swapped.
 * When Orientation changes, OnPropertyChanged swaps the First and Second roles of every axis in
 * the area model. It also swaps each series' horizontal and vertical axes, inside a
 * BeginUpdate/EndUpdate batch, and then lays out the view again. GetCartesianClipRect narrows the
 * view's viewport by the slots of every axis, giving the rectangle that is left for plotting.
 */
using System;
using System.ComponentModel;
using Telerik.Charting;
using System.Windows.Forms;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class CartesianArea : ChartArea
    {

        /// <summary>
        /// Backing fields for the default axes; GetDefaultFirstAxis and GetDefaultSecondAxis fill
        /// them on first request and return the same instances afterwards.
        /// </summary>
        bool showGrid;
        internal CartesianAxis firstAxis;
        internal CartesianAxis secondAxis;

        private CartesianGrid grid;
        /// <summary>
        /// Registered with owner type UIChartElement and a default of Vertical; a change reaches
        /// OnPropertyChanged below, which swaps the axis roles.
        /// </summary>
        public static RadProperty OrientationProperty = RadProperty.Register("Orientation",
            typeof(Orientation), typeof(UIChartElement), new RadPropertyMetadata(Orientation.Vertical));

        LegendItemCollection legendInfos;

        public CartesianArea()
            : this(null)
        { 
        }

        public CartesianArea(ChartView chartView)
            : base(chartView)
        {
            // The grid is added to Children and attached to this area here; OnAttached attaches it
            // again to the parent once the area is attached.
            this.grid = new CartesianGrid(this);
            this.Children.Add(this.grid);

            this.grid.Attach(this);

            this.legendInfos = new LegendItemCollection();
        }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool ShowGrid
        {
            get
            {
                return this.showGrid;
            }
            set
            {
                // Raises the notification only on a real change, so setting the same value twice
                // raises nothing.
                if (this.showGrid != value)
                {
                    this.showGrid = value;
                    this.OnNotifyPropertyChanged("ShowGrid");
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ChartGrid Grid
        {
            get
            {
                return this.grid;
            }
        }

        [DefaultValue(Orientation.Vertical)]
        [Browsable(true)]
        public Orientation Orientation
        {
            get
            {
                return (Orientation)this.GetValue(OrientationProperty);
            }
            set
            {
                this.SetValue(OrientationProperty, value);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CartesianGrid GridDesign
        {
            get { return this.grid; }
        }

        internal override LegendItemCollection LegendInfosInternal
        {
            get
            {
                return this.legendInfos;
            }
        }

        internal override ChartAreaModel CreateModel()
        {
            return new CartesianChartAreaModel();
        }

        protected override IChartRenderer CreateDefaultRenderer()
        {
            return new CartesianRenderer(this);
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // A new orientation is applied by exchanging roles, not by rebuilding: each First axis
            // becomes Second and the other way round, and each series swaps its horizontal and
            // vertical axes.
            if (e.Property == OrientationProperty)
            {
                CartesianChartAreaModel model = this.AreaModel as CartesianChartAreaModel;
                // Batches the remove and set calls below so the model does not update between
                // them, while an axis is missing from its slot.
                model.BeginUpdate();

                foreach (Axis axis in this.Axes)
                {
                    // Every axis must be a CartesianAxis and every series a CartesianSeries, or
                    // these casts throw.
                    CartesianAxis cartesianAxis = (CartesianAxis)axis;
                    // The axis is removed from its old slot before it is set into the opposite
                    // one.
                    model.RemoveAxis(cartesianAxis.Model);
                    if (cartesianAxis.AxisType == AxisType.First)
                    {
                        cartesianAxis.AxisType = AxisType.Second;
                        model.SetAxis(cartesianAxis.Model, AxisType.Second);
                    }
                    else
                    {
                        cartesianAxis.AxisType = AxisType.First;
                        model.SetAxis(cartesianAxis.Model, AxisType.First);
                    }
                }

                foreach (ChartSeries cartesianSeries in this.Series)
                {
                    CartesianSeries series = (CartesianSeries)cartesianSeries;
                    CartesianAxis swap = series.VerticalAxis;
                    series.VerticalAxis = series.HorizontalAxis;
                    series.HorizontalAxis = swap;

                    // Both swapped axes are attached to this area again once their series has its
                    // new axes.
                    series.VerticalAxis.Attach(this);
                    series.HorizontalAxis.Attach(this);
                }

                model.EndUpdate();
                // View is null when the area was built with the parameterless constructor, so
                // there is no layout to redo.
                if (this.View != null)
                {
                    this.View.Layout();
                }
            }
        }

        protected override void OnAttached(UIChartElement parent)
        {
            base.OnAttached(parent);
            this.grid.Attach(parent);
        }

        protected override void OnDettached()
        {
            // The grid is detached before the base detach runs, the reverse of the order used in
            // OnAttached.
            this.grid.Dettach();
            base.OnDettached();
        }

        protected internal override Axis GetDefaultFirstAxis()
        {
            if (this.firstAxis == null)
            {
                this.firstAxis = new CategoricalAxis();
            }
            return this.firstAxis;
        }

        protected internal override Axis GetDefaultSecondAxis()
        {
            if (this.secondAxis == null)
            {
                this.secondAxis = new LinearAxis();
                // Only the second default axis has its type set here; the categorical first axis
                // keeps the type it is created with.
                this.secondAxis.AxisType = AxisType.Second;
            }
            return this.secondAxis;
        }

        internal RectangleF GetCartesianClipRect()
        {
            // Despite the names, bottom holds the upper y edge and top holds the lower y edge.
            // Example: a viewport of 400x300, a bottom First axis with slot Y 270..300 and X
            // 40..400, and a left Second axis with slot X 0..40 and Y 0..270 give left 40, bottom
            // 0, right 400, top 270. The result is a rect at (40,0) of size 361x271.
            float left = 0;
            float bottom = 0;
            float top = this.View.Viewport.Bottom;
            float right = this.View.Viewport.Right;

            // Walks the axes of the whole view, not only this.Axes.
            foreach (Axis axis in View.Axes)
            {
                if (axis.AxisType == AxisType.First)
                {
                    // A First axis at the bottom caps the lower edge at its slot top; one at the
                    // top pushes the upper edge below its slot.
                    if (axis.Model.VerticalLocation == AxisVerticalLocation.Bottom)
                    {
                        top = Math.Min(top, (float)axis.Model.layoutSlot.Y);
                    }
                    else
                    {
                        bottom = Math.Max(bottom, (float)axis.Model.layoutSlot.Bottom);
                    }

                    left = Math.Min(left, (float)axis.Model.layoutSlot.X);
                    right = Math.Min(right, (float)axis.Model.layoutSlot.Right);
                }
                else
                {
                    // A left Second axis pushes the left edge to its slot's right side; a right
                    // one caps the right edge at its slot's left side.
                    if (axis.Model.HorizontalLocation == AxisHorizontalLocation.Left)
                    {
                        left = Math.Max(left, (float)axis.Model.layoutSlot.Right);
                    }
                    else
                    {
                        right = Math.Min(right, (float)axis.Model.layoutSlot.X);
                    }

                    bottom = Math.Max(bottom, (float)axis.Model.layoutSlot.Y);
                    top = Math.Min(top, (float)axis.Model.layoutSlot.Bottom);
                }
            }

            // The +1 makes the size include both edge pixels.
            RectangleF cartesianClip = new RectangleF(this.View.Viewport.X + left,
                this.View.Viewport.Y + bottom,
                (right - left + 1), (top - bottom + 1));
            return cartesianClip;
        }
    }
}
