// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>An angle axis of categories, each category an equal slice of the circle.</summary>
    public class CategoricalRadialAxisModel : CategoricalAxisModel, IRadialAxis
    {
        public CategoricalRadialAxisModel()
        {
            this.type = AxisType.Second;
            this.PlotMode = AxisPlotMode.OnTicks;
        }

        public bool IsLargeArc
        {
            get { return true; }
        }

        /// <summary>Round a circle the last category is a step before the first, not on it.</summary>
        internal override double GetCategoryCenter(int index)
        {
            return index * this.CalculateRelativeStep(this.categories.Count);
        }

        public override double CalculateRelativeStep(int count)
        {
            return count <= 0 ? 1 : 1.0 / count;
        }
    }
}
