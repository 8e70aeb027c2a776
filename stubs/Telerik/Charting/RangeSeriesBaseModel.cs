// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Ranges: each point spans its category from its low to its high value.</summary>
    public class RangeSeriesBaseModel : SeriesModelWithAxes<RangeDataPoint>
    {
        internal override RadRect ArrangeOverride(RadRect rect)
        {
            RadRect plot = this.GetZoomedRect(rect);
            bool vertical = this.PlotDirection == AxisPlotDirection.Vertical;
            foreach (RangeDataPoint point in this.DataPoints)
            {
                if (point.categoricalPlot == null || point.numericalPlot == null)
                {
                    continue;
                }
                RadRect slot = BarSeriesModel.GetBarSlot(plot, vertical, point.categoricalPlot, point.numericalPlot.NormalizedLow, point.numericalPlot.NormalizedHigh);
                if (!this.IsBar)
                {
                    // A range line or area keeps only the middle of the band.
                    if (vertical)
                    {
                        slot = new RadRect(slot.X + slot.Width / 2, slot.Y, 0, slot.Height);
                    }
                    else
                    {
                        slot = new RadRect(slot.X, slot.Y + slot.Height / 2, slot.Width, 0);
                    }
                }
                point.Arrange(slot, false);
            }
            return rect;
        }

        internal virtual bool IsBar
        {
            get { return false; }
        }
    }
}
