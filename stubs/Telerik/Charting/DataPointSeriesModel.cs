// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A series model whose points are all of one type.</summary>
    public class DataPointSeriesModel<T> : ChartSeriesModel where T : DataPoint
    {
        private readonly DataPointCollection<T> dataPoints;

        public DataPointSeriesModel()
        {
            this.dataPoints = new DataPointCollection<T>(this);
        }

        public DataPointCollection<T> DataPoints
        {
            get { return this.dataPoints; }
        }

        internal DataPointCollection<T> DataPointsInternal
        {
            get { return this.dataPoints; }
        }

        internal override void InsertPoint(int index, DataPoint point)
        {
            this.dataPoints.Insert(index, (T)point);
        }

        internal override void RemovePoint(DataPoint point)
        {
            this.dataPoints.Remove((T)point);
        }

        internal override ModifyChildrenResult CanAddChild(ChartNode child)
        {
            return child is T ? ModifyChildrenResult.Accept : ModifyChildrenResult.Refuse;
        }
    }
}
