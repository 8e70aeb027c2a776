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
    }
}
