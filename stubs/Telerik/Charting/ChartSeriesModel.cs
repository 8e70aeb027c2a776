// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>A series in the layout tree: a chart element whose children are its data points.</summary>
    public abstract class ChartSeriesModel : ChartElement
    {
        public static readonly int CombineModePropertyKey = PropertyKeys.Register(typeof(ChartSeriesModel), "CombineMode", ChartAreaInvalidateFlags.All);
        public static readonly int StackGroupKeyPropertyKey = PropertyKeys.Register(typeof(ChartSeriesModel), "StackGroupKey", ChartAreaInvalidateFlags.All);

        /// <summary>The data points, in order.</summary>
        public IEnumerable<DataPoint> Points
        {
            get
            {
                foreach (ChartNode node in this.children)
                {
                    DataPoint point = node as DataPoint;
                    if (point != null)
                    {
                        yield return point;
                    }
                }
            }
        }

        /// <summary>Gives the series an axis of its own (null: the area's primary one).</summary>
        internal virtual void SetAxis(AxisModel axis, AxisType type)
        {
        }

        internal virtual void InsertPoint(int index, DataPoint point)
        {
            this.InsertChild(index, point);
        }

        internal virtual void RemovePoint(DataPoint point)
        {
            this.RemoveChild(point);
        }

        internal virtual void OnDataPointsModified()
        {
        }

        internal override void OnChildInserted(int index, ChartNode child)
        {
            base.OnChildInserted(index, child);
            this.OnDataPointsModified();
            this.Invalidate();
        }

        internal override void OnChildRemoved(int index, ChartNode child)
        {
            base.OnChildRemoved(index, child);
            this.OnDataPointsModified();
            this.Invalidate();
        }

        internal override void ProcessMessage(ChartMessage message)
        {
            if (message.Id == PropertyChangedMessage && message.Sender is DataPoint)
            {
                this.OnDataPointsModified();
            }
            base.ProcessMessage(message);
        }
    }
}
