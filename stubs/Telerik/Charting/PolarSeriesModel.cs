// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Points of a polar area, placed by angle and value; the area model arranges them.</summary>
    public class PolarSeriesModel : DataPointSeriesModel<PolarDataPoint>
    {
        internal override RadRect ArrangeOverride(RadRect rect)
        {
            return rect;
        }
    }
}
