// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Points placed by their x and y values on two numerical axes.</summary>
    public class ScatterSeriesModel : SeriesModelWithAxes<ScatterDataPoint>
    {
        internal override ModifyChildrenResult CanAddChild(ChartNode child)
        {
            return child is ScatterDataPoint ? ModifyChildrenResult.Accept : ModifyChildrenResult.Refuse;
        }

        internal override AxisPlotMode DefaultPlotMode
        {
            get { return AxisPlotMode.OnTicks; }
        }

        internal override RadRect ArrangeOverride(RadRect rect)
        {
            RadRect plot = this.GetZoomedRect(rect);
            foreach (ScatterDataPoint point in this.DataPoints)
            {
                if (point.xPlot == null || point.yPlot == null)
                {
                    continue;
                }
                point.Arrange(new RadRect(plot.X + point.xPlot.NormalizedValue * plot.Width, plot.Y + (1 - point.yPlot.NormalizedValue) * plot.Height, 0, 0), false);
            }
            return rect;
        }
    }
}
