// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A value in a category: the point of bar, line and area series.</summary>
    public class CategoricalDataPoint : CategoricalDataPointBase
    {
        public static readonly int ValuePropertyKey = PropertyKeys.Register(typeof(CategoricalDataPoint), "Value", ChartAreaInvalidateFlags.All);
        internal NumericalAxisPlotInfo numericalPlot;
        internal bool isInNumericalRange;

        public CategoricalDataPoint()
        {
        }

        public CategoricalDataPoint(double value)
        {
            this.Value = value;
        }

        public CategoricalDataPoint(double value, object category)
            : this(value)
        {
            this.Category = category;
        }

        public double? Value
        {
            get { return this.GetTypedValue<double?>(ValuePropertyKey, null); }
            set { this.SetValue(ValuePropertyKey, value); }
        }

        public override bool IsInPlotRange
        {
            get { return this.isInNumericalRange && this.isInCategoricalRange; }
        }

        /// <summary>The value; a waterfall sum or total shows the sum its bar stands for (a sum's bar runs back from the running total).</summary>
        internal override object GetDefaultLabel()
        {
            WaterfallDataPoint step = this as WaterfallDataPoint;
            if (step != null && (step.IsSummary || step.IsTotal))
            {
                double from, to;
                NumericalAxisModel.GetWaterfallRange(step, out from, out to);
                return step.IsSummary ? from - to : to - from;
            }
            return this.Value;
        }

        internal override bool CheckIsEmpty()
        {
            return !this.Value.HasValue;
        }

        internal override object GetTooltipValue()
        {
            return string.Format("Value: {0}{2}Category: {1}", this.Value, this.GetDisplayCategoryForTooltip(), System.Environment.NewLine);
        }

        internal override object GetValueForAxis(AxisModel axis)
        {
            if (axis is NumericalAxisModel)
            {
                return this.Value;
            }
            return this.Category;
        }

        internal override void SetNumericalPlot(AxisPlotInfo plot)
        {
            this.numericalPlot = plot as NumericalAxisPlotInfo;
            this.isInNumericalRange = this.numericalPlot != null;
            this.isPositive = this.numericalPlot == null || this.numericalPlot.NormalizedValue >= this.numericalPlot.PlotOriginOffset;
        }

        internal override void OnPropertyChanged(RadPropertyEventArgs e)
        {
            if (e.Key == ValuePropertyKey)
            {
                this.isEmpty = !this.Value.HasValue;
            }
            base.OnPropertyChanged(e);
        }
    }
}
