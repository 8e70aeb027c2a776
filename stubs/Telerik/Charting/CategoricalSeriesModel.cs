// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Points placed at the middle of their category and at their value: the model of line and area series.</summary>
    public class CategoricalSeriesModel : SeriesModelWithAxes<CategoricalDataPoint>
    {
        internal override ModifyChildrenResult CanAddChild(ChartNode child)
        {
            return child is CategoricalDataPoint ? ModifyChildrenResult.Accept : ModifyChildrenResult.Refuse;
        }

        internal override RadRect ArrangeOverride(RadRect rect)
        {
            RadRect plot = this.GetZoomedRect(rect);
            bool vertical = this.PlotDirection == AxisPlotDirection.Vertical;
            foreach (CategoricalDataPoint point in this.DataPoints)
            {
                if (point.categoricalPlot == null || point.numericalPlot == null)
                {
                    continue;
                }
                double center = point.categoricalPlot.Position + point.categoricalPlot.Length / 2;
                double x, y;
                if (vertical)
                {
                    x = plot.X + center * plot.Width;
                    y = plot.Y + (1 - point.numericalPlot.NormalizedValue) * plot.Height;
                }
                else
                {
                    x = plot.X + point.numericalPlot.NormalizedValue * plot.Width;
                    y = plot.Bottom - center * plot.Height;
                }
                point.Arrange(new RadRect(x, y, 0, 0), false);
            }
            return rect;
        }
    }
}
