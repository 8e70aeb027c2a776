// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Categorical points of a polar area (radar), one category per angle; the area model arranges them.</summary>
    public class RadarSeriesModel : DataPointSeriesModel<CategoricalDataPoint>
    {
        public ChartSeriesCombineMode CombineMode
        {
            get { return this.GetTypedValue<ChartSeriesCombineMode>(CombineModePropertyKey, ChartSeriesCombineMode.None); }
            set { this.SetValue(CombineModePropertyKey, value); }
        }

        internal override RadRect ArrangeOverride(RadRect rect)
        {
            return rect;
        }
    }
}
