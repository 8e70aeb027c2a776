/*
 * Chart axis and pie series types that wrap chart model objects and expose their settings as
 * properties. Each axis builds its own model in CreateModel, and its properties cast Model to that
 * type and read or write it directly. GetLocationOfValue turns a category or date into a pixel
 * coordinate from the axis layout slot, the view's plot origin and its zoom. PieSeries creates
 * both its model and its data point collection, keeps the pie area it is attached to and re-lays
 * out the view after its own property changes. DonutSeries adds an inner radius and its own point
 * elements.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using Telerik.WinControls.UI;
using Telerik.Charting;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using System.ComponentModel.Design;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Axis whose values are discrete categories, laid out in the order held in the model's
    /// category list.
    /// </summary>
    public class CategoricalAxis : CartesianAxis
    {
        public CategoricalAxis()
            : base()
		{
		}

        /// <summary>
        /// Every property below casts Model to CategoricalAxisModel, so this override must keep
        /// returning that type or those properties fail.
        /// </summary>
        internal override AxisModel CreateModel()
        {
            return new CategoricalAxisModel();
        }
        /// <summary>
        /// Gets or sets the GapLength of a CategoricalAxis.
        /// </summary>
        [System.ComponentModel.DefaultValue(.3)]
        public double GapLength
        {
            get
            {
                return (this.Model as CategoricalAxisModel).GapLength;
            }
            // An out-of-range value is refused with a warning only when a view exists and its
            // owner control is in design mode. Otherwise the value goes to the model unchanged.
            set
            {
                if (value > 1.0 || value < 0.0)
                {
                    if (this.View != null && ((RadControl)this.View.Owner.Control).IsDesignMode)
                    {
                        MessageBox.Show("GapLength must be between 0 and 1", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                (this.Model as CategoricalAxisModel).GapLength = value;
            }
        }
        [System.ComponentModel.DefaultValue(Charting.AxisPlotMode.BetweenTicks)]
        public AxisPlotMode PlotMode
        {
            get
            {
                return (this.Model as CategoricalAxisModel).PlotMode;
            }
            set
            {
                (this.Model as CategoricalAxisModel).PlotMode = value;
            }
        }

        [System.ComponentModel.DefaultValue(1)]
        public int MajorTickInterval
        {
            get
            {
                return (this.Model as CategoricalAxisModel).MajorTickInterval;
            }
            // Values below 1 get the same design-mode check as GapLength. A refused value leaves
            // the model as it was.
            set
            {
                if (value < 1)
                {
                    if (this.View != null && ((RadControl)this.View.Owner.Control).IsDesignMode)
                    {
                        MessageBox.Show("MajorTickInterval must be greater or equal to 1", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                (this.Model as CategoricalAxisModel).MajorTickInterval = value;
            }
        }

        /// <summary>
        /// Finds the value's category by linear search, using Equals on each category. The number
        /// of steps taken before the match gives a fraction d along the axis. A value that matches
        /// no category leaves d at count times step.
        /// </summary>
        public override double GetLocationOfValue(object value)
        {
            CategoricalAxisModel model = this.Model as CategoricalAxisModel;
            int count = model.categoryInfos.Count;

            if (count == 0)
            {
                return 0.0;
            }

            // The step size comes from the model. For example, if it is 0.25 and the value matches
            // the third category, d is 0.5.
            double step = model.CalculateRelativeStep(count);
            double d = 0;

            for (int i = 0; i < count; i++)
            {
                object category = model.categoryInfos[i];

                if (category != null &&
                    ((ChartAxisCategoryInfo)category).Category != null &&
                    ((ChartAxisCategoryInfo)category).Category.Equals(value))
                {
                    break;
                }

                d += step;
            }

            IChartView view = this.View;
            CartesianArea area = this.View.GetArea<CartesianArea>();
            double result;
            // The position runs along X when a vertical area uses this as its first axis or a
            // horizontal area uses it as its second. Every other case, including no cartesian
            // area, runs along Y.
            if (area != null && 
                ((area.Orientation == Orientation.Vertical && this.AxisType == AxisType.First) || 
                (area.Orientation == Orientation.Horizontal && this.AxisType == AxisType.Second)))
            {
                result = view.PlotOriginX + this.Model.LayoutSlot.X + d * (Model.LayoutSlot.Width * view.ZoomWidth);
            }
            else
            {
                // Y grows downward, so the fraction is inverted. With slot Y 10, height 200, zoom
                // 1 and d 0.25, the result is PlotOriginY plus 10 plus 150.
                result = view.PlotOriginY + this.Model.LayoutSlot.Y + (1.0 - d) * (this.Model.LayoutSlot.Height * view.ZoomHeight);
            }

            return result;
        }
    }

    /// <summary>
    /// Categorical axis whose model handles DateTime categories, grouped by the chosen
    /// DateTimeComponent.
    /// </summary>
    public class DateTimeCategoricalAxis : CategoricalAxis
    {
        internal override AxisModel CreateModel()
        {
            return new DateTimeCategoricalAxisModel();
        }

        /// <summary>
        /// Gets or sets the DateTime command used to modify DateTime values.
        /// </summary>
        public DateTimeComponent DateTimeComponent
        {
            get
            {
                return (this.Model as DateTimeCategoricalAxisModel).DateTimeComponent;
            }
            set
            {
                (this.Model as DateTimeCategoricalAxisModel).DateTimeComponent = value;
            }
        }

        /// <summary>
        /// A DateTime label is keyed by its Ticks, so the key does not depend on culture
        /// formatting. Other content is keyed by its Convert.ToString text.
        /// </summary>
        protected override string GetLabelCacheKey(AxisLabelModel label)
        {
            if (label.Content is DateTime)
            {
                DateTime dt = (DateTime)label.Content;
                return dt.Ticks.ToString();
            }
            else
            {
                return Convert.ToString(label.Content);
            }
        }

        public DateTimeCategoricalAxis()
            : base()
        {
		}
    }

    /// <summary>
    /// Axis over a continuous DateTime range; its settings live in a DateTimeContinuousAxisModel.
    /// </summary>
    public class DateTimeContinuousAxis : CartesianAxis
    {

        internal override Telerik.Charting.AxisModel CreateModel()
        {
            return new DateTimeContinuousAxisModel();
        }

        [System.ComponentModel.DefaultValue(31)]
        public int MaximumTicks
        {
            get
            {
                return (this.Model as DateTimeContinuousAxisModel).MaximumTicks;
            }
            // -1 restores 31 and clears the model's flag. Any other value is stored with the flag
            // set, so the model can tell an explicit limit from the default.
            set
            {
                if (value == -1)
                {
                    (this.Model as DateTimeContinuousAxisModel).MaximumTicks = 31;
                    (this.Model as DateTimeContinuousAxisModel).MaximumTicksFlag = false;
                }
                else
                {
                    (this.Model as DateTimeContinuousAxisModel).MaximumTicks = value;
                    (this.Model as DateTimeContinuousAxisModel).MaximumTicksFlag = true;
                }
            }
        }

        [System.ComponentModel.DefaultValue(.3)]
        public double GapLength
        {
            get
            {
                return (this.Model as DateTimeContinuousAxisModel).GapLength;
            }
            set
            {
                (this.Model as DateTimeContinuousAxisModel).GapLength = value;
            }
        }

        [System.ComponentModel.DefaultValue(0.0D)]
        public double MajorStep
        {
            get
            {
                return (this.Model as DateTimeContinuousAxisModel).MajorStep;
            }
            set
            {
                (this.Model as DateTimeContinuousAxisModel).MajorStep = value;
            }
        }

        [System.ComponentModel.DefaultValue(Telerik.Charting.TimeInterval.Year)]
        public Telerik.Charting.TimeInterval MajorStepUnit
        {
            get
            {
                return (this.Model as DateTimeContinuousAxisModel).MajorStepUnit;
            }
            set
            {
                (this.Model as DateTimeContinuousAxisModel).MajorStepUnit = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(DateTime), "0001-01-01T00:00:00.0000000")]
        public DateTime Minimum
        {
            get
            {
                return (this.Model as DateTimeContinuousAxisModel).Minimum;
            }
            set
            {
                (this.Model as DateTimeContinuousAxisModel).Minimum = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(DateTime), "9999-12-31T23:59:59.9999999")]
        public DateTime Maximum
        {
            get
            {
                return (this.Model as DateTimeContinuousAxisModel).Maximum;
            }
            set
            {
                (this.Model as DateTimeContinuousAxisModel).Maximum = value;
            }
        }

        [System.ComponentModel.DefaultValue(Charting.AxisPlotMode.BetweenTicks)]
        public AxisPlotMode PlotMode
        {
            get
            {
                return (this.Model as DateTimeContinuousAxisModel).PlotMode;
            }
            set
            {
                (this.Model as DateTimeContinuousAxisModel).PlotMode = value;
            }
        }

        /// <summary>
        /// Read-only range taken from the model; it reflects the last range the model computed.
        /// </summary>
        public ValueRange<DateTime> ActualRange
        {
            get
            {
                return (this.Model as DateTimeContinuousAxisModel).ActualRange;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(DateTime), "")]
        public Nullable<DateTime> TickOrigin
        {
            get
            {
                return (this.Model as DateTimeContinuousAxisModel).TickOrigin;
            }
            set
            {
                (this.Model as DateTimeContinuousAxisModel).TickOrigin = value;
            }
        }

        /// <summary>
        /// Same keying as the categorical date axis: DateTime labels by Ticks, everything else by
        /// string conversion.
        /// </summary>
        protected override string GetLabelCacheKey(AxisLabelModel label)
        {
            if (label.Content is DateTime)
            {
                DateTime dt = (DateTime)label.Content;
                return dt.Ticks.ToString();
            }
            else
            {
                return Convert.ToString(label.Content);
            }
        }

        /// <summary>
        /// Convert.ToDateTime accepts DateTime values and convertible types such as strings. A
        /// value it cannot convert throws here, before the model is read.
        /// </summary>
        public override double GetLocationOfValue(object value)
        {
            DateTime dateTime = Convert.ToDateTime(value);
            DateTimeContinuousAxisModel model = this.Model as DateTimeContinuousAxisModel;

            int index = 0;
            while (index < model.DateTimePoints.Count && model.DateTimePoints[index].Date <= dateTime)
            {
                index++;
            }

            // An empty point list returns 0.
            if (model.DateTimePoints.Count == 0)
            {
                return 0;
            }

            // The fraction is computed in decimal from tick counts, shifted by half of Extend. For
            // example, with Min 1000, Max 2000, Extend 200 and a value of 1400 ticks, d is (1400 -
            // 1000 + 100) / 1000 = 0.5.
            decimal delta = model.PlotInformation.Max - model.PlotInformation.Min;
            decimal extent = model.PlotInformation.Extend / 2;
            decimal ticks = dateTime.Ticks;
            decimal result = (ticks - model.PlotInformation.Min + extent) / delta;
            double d = (double)result;

            IChartView view = this.View;
            CartesianArea area = this.View.GetArea<CartesianArea>();
            double x;
            // Same orientation choice as the categorical axis: horizontal along the slot width,
            // otherwise inverted along the slot height, both scaled by the view zoom.
            if (area != null && 
                ((area.Orientation == Orientation.Vertical && this.AxisType == AxisType.First) || 
                (area.Orientation == Orientation.Horizontal && this.AxisType == AxisType.Second)))
            {
                x = view.PlotOriginX + this.Model.LayoutSlot.X + d * (Model.LayoutSlot.Width * view.ZoomWidth);
            }
            else
            {
                x = view.PlotOriginY + this.Model.LayoutSlot.Y + (1.0 - d) * (Model.LayoutSlot.Height * view.ZoomHeight);
            }

            return x;
        }
    }

    /// <summary>
    /// Series that draws its points as pie segments. It must be attached to a PieArea and only
    /// accepts PieDataPoint items.
    /// </summary>
    public class PieSeries : ChartSeries
    {
        private const float DefaultRadiusFactor = 1.0f;

        /// <summary>
        /// RadiusFactor and LabelsOffsetFromCenter both default to 1.0. LabelMode defaults to
        /// horizontal labels.
        /// </summary>
        public static readonly RadProperty RadiusFactorProperty = RadProperty.Register(
            "RadiusFactor", typeof(float), typeof(PieSeries), new RadPropertyMetadata(DefaultRadiusFactor));

        public static readonly RadProperty LabelModeProperty = RadProperty.Register(
            "LabelMode", typeof(PieLabelModes), typeof(PieSeries), new RadPropertyMetadata(PieLabelModes.Horizontal));

        public static readonly RadProperty LabelsOffsetFromCenterProperty = RadProperty.Register(
            "LabelsOffsetFromCenter", typeof(float), typeof(PieSeries), new RadPropertyMetadata(DefaultRadiusFactor));

        /// <summary>
        /// Set in OnAttached; the collection handler uses it to reach the area's legend entries.
        /// </summary>
        private PieArea area;
        private PieSeriesModel model;

        private ChartDataPointCollection collection;

        private string valueMember;
        private string legendTitleMember;

        public PieSeries()
        {
        }

        public PieSeries(string valueMember)
        {
            this.valueMember = valueMember;
        }

        public PieSeries(string valueMember, string legendTitleMember)
        {
            this.valueMember = valueMember;
            this.legendTitleMember = legendTitleMember;
        }
		
        /// <summary>
        /// Creates the pie model and the point collection together and subscribes to the
        /// collection's changes. DisposeManagedResources removes that subscription.
        /// </summary>
        protected override ChartDataPointCollection CreateModel()
		{
            this.model = new PieSeriesModel();
            this.collection = new ChartDataPointCollection(this);
            this.collection.CollectionChanged += new NotifyCollectionChangedEventHandler(collection_CollectionChanged);

            return this.collection;
		}

        protected override void DisposeManagedResources()
        {
            this.collection.CollectionChanged -= new NotifyCollectionChangedEventHandler(collection_CollectionChanged);

            base.DisposeManagedResources();
        }

        /// <summary>
        /// Only a Reset clears the attached area's legend entries. Other changes, or a series not
        /// yet attached, leave the legend as it is.
        /// </summary>
        void collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset && this.area != null)
            {
                this.area.LegendInfosInternal.Clear();
            }
        }

        [DefaultValue(DefaultRadiusFactor)]
        public float RadiusFactor
        {
            get
            {
                return (float)this.GetValue(RadiusFactorProperty);
            }
            // Stores the absolute value, so -0.8 becomes 0.8. The change notification then
            // refreshes the model and re-lays out the view.
            set
            {
                float radius = Math.Abs(value);
                this.SetValue(RadiusFactorProperty, radius);
                this.OnNotifyPropertyChanged("RadiusFactor");
            }
        }

        [DefaultValue(PieLabelModes.Horizontal)]
        public PieLabelModes LabelMode
        {
            get
            {
                return (PieLabelModes)this.GetValue(PieSeries.LabelModeProperty);
            }
            // Writes only the property value; this setter makes no OnNotifyPropertyChanged call.
            set
            {
                this.SetValue(PieSeries.LabelModeProperty, value);
            }
        }

        [DefaultValue(DefaultRadiusFactor)]
        public float LabelsOffsetFromCenter
        {
            get
            {
                return (float)this.GetValue(PieSeries.LabelsOffsetFromCenterProperty);
            }
            set
            {
                this.SetValue(PieSeries.LabelsOffsetFromCenterProperty, value);
                this.OnNotifyPropertyChanged("LabelsOffsetFromCenter");
            }
        }

        [DefaultValue(null)]
        [Editor("Telerik.WinControls.UI.Design.ChartViewMemberFieldEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(UITypeEditor))]
        [Browsable(true)]
        public string ValueMember
        {
            get
            {
                return this.valueMember;
            }
            // Rebinds the value mapping only when the member name actually changes, so assigning
            // the same name does nothing.
            set
            {
                if (this.valueMember != value)
                {
                    this.valueMember = value;
                    this.DataPoints.BindingSource.Bind(this.valueMember, (int)BindingDataMapping.Value);
                }
            }
        }

        [Browsable(true)]
        [Editor("Telerik.WinControls.UI.Design.ChartViewMemberFieldEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(UITypeEditor))]
        [DefaultValue(null)]
        public string LegendTitleMember
        {
            get
            {
                return this.legendTitleMember;
            }
            set
            {
                if (this.legendTitleMember != value)
                {
                    this.legendTitleMember = value;
                    this.DataPoints.BindingSource.Bind(this.legendTitleMember, (int)BindingDataMapping.LegendTitle);
                }
            }
        }

        /// <summary>
        /// The angle range lives on the model; setting it notifies, which marks the points modified
        /// and re-lays out the view.
        /// </summary>
        public AngleRange Range
        {
            get
            {
                return this.model.Range;
            }
            set
            {
                this.model.Range = value;
                this.OnNotifyPropertyChanged("Range");
            }
        }

        public override ChartSeriesModel Model
        {
            get
            {
                return this.model;
            }
        }

        /// <summary>
        /// Looks up entry i of the view palette for this series' family. It returns null when the
        /// series has no palette or the lookup finds no entry.
        /// </summary>
        public PaletteEntry GetPieSegmentColors(int i)
        {
            if (this.Palette != null)
            {
                PaletteEntry entry = this.View.Palette.GetEntry(this.Family, i);

                if (entry != null)
                {
                    return entry;
                }
            }

            return null;
        }

        /// <summary>
        /// Children are numbered in order, and each child receives fill and stroke from the entry
        /// with its index. Without a palette, local colors are cleared instead.
        /// </summary>
        protected override void OnApplyPalette()
        {
            base.OnApplyPalette();
            int i = 0;

            if (this.Palette != null)
            {
                foreach (PiePointElement element in this.Children)
                {
                    PaletteEntry colors = this.GetPieSegmentColors(i);
                    // GetPieSegmentColors may return null, in which case the element is left as is.
                    if (colors != null)
                    {
                        element.SetValue(UIChartElement.BackColorProperty, colors.Fill);
                        element.SetValue(UIChartElement.BorderColorProperty, colors.Stroke);
                    }
                    i++;
                }
            }
            else
            {
                // Resetting the local values lets the colors from styles or themes apply again.
                foreach (PiePointElement element in this.Children)
                {
                    element.ResetValue(BackColorProperty, ValueResetFlags.Local);
                    element.ResetValue(BorderColorProperty, ValueResetFlags.Local);
                    i++;
                }
            }
        }

        /// <summary>
        /// Throws InvalidOperationException for any parent other than a PieArea. The area is stored
        /// only after the base attach, and then the view is laid out.
        /// </summary>
        protected override void OnAttached(UIChartElement parent)
        {
            if (!(parent is PieArea))
            {
                throw new InvalidOperationException("PieSeries can be attached to PieView");
            }

            base.OnAttached(parent);
            this.area = (PieArea)parent;
            if (this.View != null)
            {
                this.View.Layout();
            }
        }

        /// <summary>
        /// Detaches every point element before the base detach runs.
        /// </summary>
        protected override void OnDettached()
        {
            foreach (PiePointElement element in this.Children)
            {
                element.Dettach();
            }
            base.OnDettached();
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new PiePointElement(point as PieDataPoint);
        }

        /// <summary>
        /// Every notified property change marks the model's data points as modified and re-lays out
        /// the view when one exists.
        /// </summary>
        protected override void OnNotifyPropertyChanged(string propertyName)
        {
            base.OnNotifyPropertyChanged(propertyName);

            this.model.OnDataPointsModified();
            if (this.View != null)
            {
                this.View.Layout();
            }
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new PieDataPoint();
        }

        /// <summary>
        /// Only value[0] is used; extra values are ignored, and an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal override DataPoint CreateDataPoint(params double[] value)
        {
            return new PieDataPoint(value[0]);
        }

        /// <summary>
        /// Binds both member names after the base bindings, then marks the points modified so the
        /// model recomputes.
        /// </summary>
        protected internal override void BindMembers()
        {
            base.BindMembers();
            this.DataPoints.BindingSource.Bind(this.valueMember, (int)BindingDataMapping.Value);
            this.DataPoints.BindingSource.Bind(this.legendTitleMember, (int)BindingDataMapping.LegendTitle);

            this.model.OnDataPointsModified();
        }

        /// <summary>
        /// Any item that is not a PieDataPoint is rejected with ArgumentException.
        /// </summary>
        protected internal override void ValidatePoint(DataPoint item)
        {
            if (!(item is PieDataPoint))
            {
                throw new ArgumentException("The DataPoint is not valid for this ChartSeries.");
            }
        }
    }

    /// <summary>
    /// Pie series with a hollow center. Its point elements are DonutPointElement instances, sized
    /// using InnerRadiusFactor.
    /// </summary>
    public class DonutSeries : PieSeries
    {
        private const float DefaultInnerRadiusFactor = 0.5f;

        public static readonly RadProperty InnerRadiusFactorProperty = RadProperty.Register(
            "InnerRadiusFactor", typeof(float), typeof(DonutSeries), new RadPropertyMetadata(DefaultInnerRadiusFactor));

        [DefaultValue(DefaultInnerRadiusFactor)]
        public float InnerRadiusFactor
        {
            get
            {
                return (float)this.GetValue(DonutSeries.InnerRadiusFactorProperty);
            }
            // Takes the absolute value and, above 1, keeps only the fractional part: 2.3 gives
            // about 0.3, -1.75 gives 0.75, exactly 1 stays 1, and 2.0 gives 0.
            set
            {
                float radius = Math.Abs(value);
                if (radius > 1)
                {
                    radius = radius - (float)Math.Floor(radius);
                }
                this.SetValue(DonutSeries.InnerRadiusFactorProperty, radius);
                this.OnNotifyPropertyChanged("InnerRadiusFactor");
            }
        }

        /// <summary>
        /// Wraps each point as a PieDataPoint in a DonutPointElement; other point types become null
        /// through the as cast.
        /// </summary>
        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new DonutPointElement(point as PieDataPoint);
        }
    }
}
