// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>The grid of a cartesian area: lines at the ticks of both primary axes across the plot rectangle.</summary>
    public class CartesianChartGridModel : ChartElement
    {
        internal readonly List<GridLine> xLines = new List<GridLine>();
        internal readonly List<GridLine> yLines = new List<GridLine>();
        internal readonly List<GridStripe> xStripes = new List<GridStripe>();
        internal readonly List<GridStripe> yStripes = new List<GridStripe>();

        /// <summary>Lines at the ticks of the horizontal (x) and the vertical (y) axis across the plot, and the bands between them, moved by the pan of the view.</summary>
        internal void Update(RadRect plot, AxisModel horizontal, AxisModel vertical)
        {
            IChartView view = this.chartArea != null ? this.chartArea.view : null;
            double panX = view != null ? view.PlotOriginX : 0;
            double panY = view != null ? view.PlotOriginY : 0;
            this.xLines.Clear();
            this.yLines.Clear();
            this.xStripes.Clear();
            this.yStripes.Clear();
            if (horizontal != null)
            {
                for (int i = 0; i < horizontal.ticks.Count; i++)
                {
                    double x = horizontal.ticks[i].layoutSlot.X + panX;
                    this.xLines.Add(new GridLine(new RadPoint(x, plot.Y), new RadPoint(x, plot.Bottom)));
                    if (i > 0)
                    {
                        double previous = horizontal.ticks[i - 1].layoutSlot.X + panX;
                        this.xStripes.Add(new GridStripe(new RadRect(previous, plot.Y, x - previous, plot.Height), i - 1));
                    }
                }
            }
            if (vertical != null)
            {
                for (int i = 0; i < vertical.ticks.Count; i++)
                {
                    double y = vertical.ticks[i].layoutSlot.Y + panY;
                    this.yLines.Add(new GridLine(new RadPoint(plot.X, y), new RadPoint(plot.Right, y)));
                    if (i > 0)
                    {
                        double previous = vertical.ticks[i - 1].layoutSlot.Y + panY;
                        this.yStripes.Add(new GridStripe(new RadRect(plot.X, y, plot.Width, previous - y), i - 1));
                    }
                }
            }
        }
    }
}
