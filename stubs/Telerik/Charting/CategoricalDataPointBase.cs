// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A data point that belongs to a category of a categorical axis.</summary>
    public abstract class CategoricalDataPointBase : DataPoint
    {
        public static readonly int CategoryPropertyKey = PropertyKeys.Register(typeof(CategoricalDataPointBase), "Category", ChartAreaInvalidateFlags.All);
        internal CategoricalAxisPlotInfo categoricalPlot;
        internal bool isInCategoricalRange;

        public object Category
        {
            get { return this.GetValue(CategoryPropertyKey); }
            set { this.SetValue(CategoryPropertyKey, value); }
        }

        internal object GetDisplayCategoryForTooltip()
        {
            return this.Category ?? (this.index + 1);
        }

        internal override object GetValueForAxis(AxisModel axis)
        {
            return this.Category;
        }

        /// <summary>A place on a numerical axis goes to the value plot, any other to the category band.</summary>
        internal override void SetValueFromAxis(AxisModel axis, object value)
        {
            if (axis is NumericalAxisModel)
            {
                this.SetNumericalPlot(value as AxisPlotInfo);
            }
            else
            {
                this.categoricalPlot = value as CategoricalAxisPlotInfo;
                this.isInCategoricalRange = this.categoricalPlot != null;
            }
        }

        internal override void SetNotInRange(AxisModel axis)
        {
            this.SetValueFromAxis(axis, null);
        }

        internal virtual void SetNumericalPlot(AxisPlotInfo plot)
        {
        }
    }
}
