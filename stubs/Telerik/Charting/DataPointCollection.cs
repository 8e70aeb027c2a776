// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The data points of a series model.</summary>
    public class DataPointCollection<T> : ElementCollection<T> where T : DataPoint
    {
        public DataPointCollection(ChartSeriesModel owner)
            : base(owner)
        {
        }
    }
}
