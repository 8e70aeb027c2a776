// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The value axis of a polar area: from the center (minimum) to the edge (maximum).</summary>
    public class PolarAxisModel : NumericalAxisModel
    {
        public PolarAxisModel()
        {
            this.type = AxisType.First;
        }
    }
}
