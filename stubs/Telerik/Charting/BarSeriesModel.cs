// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>Bars: each point fills its category band from the axis origin to its value.</summary>
    public class BarSeriesModel : CategoricalSeriesModel
    {
        internal override ChartSeriesCombineMode DefaultCombineMode
        {
            get { return ChartSeriesCombineMode.Cluster; }
        }

        internal override RadRect ArrangeOverride(RadRect rect)
        {
            RadRect plot = this.GetZoomedRect(rect);
            bool vertical = this.PlotDirection == AxisPlotDirection.Vertical;
            foreach (CategoricalDataPoint point in this.DataPoints)
            {
                WaterfallDataPoint step = point as WaterfallDataPoint;
                if (step != null)
                {
                    if (step.categoricalPlot != null && step.numericalPlot != null)
                    {
                        point.Arrange(GetBarSlot(plot, vertical, step.categoricalPlot, step.numericalPlot.NormalizedFrom, step.numericalPlot.NormalizedTo), false);
                    }
                    continue;
                }
                if (point.categoricalPlot == null || point.numericalPlot == null)
                {
                    continue;
                }
                point.Arrange(GetBarSlot(plot, vertical, point.categoricalPlot, point.numericalPlot.PlotOriginOffset, point.numericalPlot.NormalizedValue), false);
            }
            return rect;
        }

        /// <summary>The rectangle of a bar in the plot rectangle, from the origin place to the value place (both 0 to 1).</summary>
        internal static RadRect GetBarSlot(RadRect plot, bool vertical, CategoricalAxisPlotInfo category, double origin, double value)
        {
            double low = Math.Min(origin, value);
            double high = Math.Max(origin, value);
            if (vertical)
            {
                return new RadRect(plot.X + category.Position * plot.Width, plot.Y + (1 - high) * plot.Height,
                    category.Length * plot.Width, (high - low) * plot.Height);
            }
            return new RadRect(plot.X + low * plot.Width, plot.Bottom - (category.Position + category.Length) * plot.Height,
                (high - low) * plot.Width, category.Length * plot.Height);
        }
    }
}
