// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>Series of one kind and combine mode on the same axes, grouped by category.</summary>
    internal class CombinedSeries
    {
        public List<ISupportCombineMode> Series = new List<ISupportCombineMode>();
        public List<CombineGroup> Groups = new List<CombineGroup>();
        public ChartSeriesCombineMode CombineMode;
        public System.Type SeriesType;
        public int CombineIndex;
        public AxisModel StackAxis;
        public AxisModel StackValueAxis;
    }
}
