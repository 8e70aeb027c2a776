// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Bars that span from a low to a high value.</summary>
    public class RangeBarSeriesModel : RangeSeriesBaseModel
    {
        internal override bool IsBar
        {
            get { return true; }
        }
    }
}
