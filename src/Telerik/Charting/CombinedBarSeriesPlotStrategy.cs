/*
 * Splits each combine group's categorical slot between the combined series and then between that
 * group's stacks, rewriting the plot position and length of every bar point. The slot is read once
 * per group from its first point. The whole group then shares the resulting offsets. Each point in
 * a stack gets the same position and length, so points in one stack share one sub-slot.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.Charting
{
    internal class CombinedBarSeriesPlotStrategy : CombinedSeriesPlotStrategy
    {
        public override void Plot(CombinedSeries series, int combinedSeriesCount)
        {
            using (List<CombineGroup>.Enumerator groupEnumerator = series.Groups.GetEnumerator())
            {
                while (groupEnumerator.MoveNext())
                {
                    CombineGroup group = groupEnumerator.Current;
                    // The group slot comes from the first point of the first stack, so each group
                    // must hold at least one stack with one point.
                    CategoricalAxisPlotInfo categoricalPlot = (group.Stacks[0].Points[0] as CategoricalDataPointBase).categoricalPlot;
                    if (categoricalPlot != null)
                    {
                        var seriesLength = categoricalPlot.Length/combinedSeriesCount;
                        // Example: slot at P with Length 0.8, two combined series, CombineIndex 1
                        // and two stacks gives seriesLength 0.4, start P+0.4 and stackLength 0.2.
                        var position = categoricalPlot.Position + series.CombineIndex*seriesLength;
                        var stackLength = seriesLength/group.Stacks.Count;
                        using (List<CombineStack>.Enumerator stackEnumerator = group.Stacks.GetEnumerator())
                        {
                            while (stackEnumerator.MoveNext())
                            {
                                CombineStack stack = stackEnumerator.Current;
                                using (List<DataPoint>.Enumerator pointEnumerator = stack.Points.GetEnumerator())
                                {
                                    while (pointEnumerator.MoveNext())
                                    {
                                        CategoricalAxisPlotInfo pointPlot = ((CategoricalDataPointBase) pointEnumerator.Current).categoricalPlot;
                                        if (pointPlot != null)
                                        {
                                            pointPlot.Position = position;
                                            pointPlot.Length = stackLength;
                                        }
                                    }
                                }
                                // Stacks sit side by side, so the example places them at P+0.4 and
                                // P+0.6.
                                position += stackLength;
                            }
                        }
                    }
                }
            }
        }
    }
}
