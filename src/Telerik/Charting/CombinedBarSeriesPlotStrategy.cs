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
            using (List<CombineGroup>.Enumerator enumerator = series.Groups.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    CombineGroup current = enumerator.Current;
                    // The group's slot is read from its first point, so a group needs a non-empty
                    // first stack; empty Stacks or Points throws.
                    CategoricalAxisPlotInfo categoricalPlot = (current.Stacks[0].Points[0] as CategoricalDataPointBase).categoricalPlot;
                    if (categoricalPlot != null)
                    {
                        // Each series gets an equal share of the slot; e.g. length 0.8 with 4
                        // series gives 0.2 each.
                        var num = categoricalPlot.Length/combinedSeriesCount;
                        // Series with CombineIndex 2 starts at Position + 0.4 in that example.
                        var num2 = categoricalPlot.Position + series.CombineIndex*num;
                        // Stacks split the series band equally; 0.2 over 2 stacks gives 0.1 per
                        // stack.
                        var num3 = num/current.Stacks.Count;
                        var position = num2;
                        using (List<CombineStack>.Enumerator enumerator2 = current.Stacks.GetEnumerator())
                        {
                            while (enumerator2.MoveNext())
                            {
                                CombineStack current2 = enumerator2.Current;
                                using (List<DataPoint>.Enumerator enumerator3 = current2.Points.GetEnumerator())
                                {
                                    while (enumerator3.MoveNext())
                                    {
                                        CategoricalAxisPlotInfo categoricalPlot2 = ((CategoricalDataPointBase) enumerator3.Current).categoricalPlot;
                                        if (categoricalPlot2 != null)
                                        {
                                            categoricalPlot2.Position = position;
                                            categoricalPlot2.Length = num3;
                                        }
                                    }
                                }
                                // Advanced once per stack, not per point, so all points in a stack
                                // share one band.
                                position += num3;
                            }
                        }
                    }
                }
            }
        }
    }
}
