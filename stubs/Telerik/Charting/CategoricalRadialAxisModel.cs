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
    }
}
