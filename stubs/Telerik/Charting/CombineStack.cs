// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>Points of one category stacked on each other (or one point alone in a cluster).</summary>
    internal class CombineStack
    {
        public object Key;
        public ISupportCombineMode SeriesModel;
        public List<DataPoint> Points = new List<DataPoint>();
        public double PositiveSum;
        public double NegativeSum;
    }
}
