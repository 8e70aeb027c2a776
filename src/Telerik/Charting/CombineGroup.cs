/*
 * Sorts series into stacks. GetStack gives every Cluster-mode series a fresh stack, and gives any
 * other series the first stack in Stacks whose Key equals its StackGroupKey, creating one when
 * none matches. CreateNewStack stores the key and adds every new stack to Stacks, including
 * cluster stacks.
 */
using System.Collections.Generic;
namespace Telerik.Charting
{
    internal class CombineGroup
    {
        public object Key;
        public void ProcessPoint(DataPoint point)
        {
            object parent = point.parent;
        }
        public List<CombineStack> Stacks = new List<CombineStack>();
        public CombineStack GetStack(ISupportCombineMode series)
        {
            if (series.CombineMode == ChartSeriesCombineMode.Cluster)
            {
                return CreateNewStack(series);
            }
            object key = series.StackGroupKey;
            foreach (CombineStack stack in Stacks)
            {
                // object.Equals counts two null keys as equal, so all series without a
                // StackGroupKey share the first null-keyed stack.
                if (object.Equals(stack.Key, key))
                {
                    return stack;
                }
            }
            return CreateNewStack(series);
        }
        private CombineStack CreateNewStack(ISupportCombineMode series)
        {
            CombineStack stack = new CombineStack();
            
            stack.SeriesModel = series;
            stack.Key = series.StackGroupKey;
            Stacks.Add(stack);
            return stack;
        }
    }
}
