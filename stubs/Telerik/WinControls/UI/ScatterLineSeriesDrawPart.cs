// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Draws a scatter line: the line through the points, then their markers.</summary>
    public class ScatterLineSeriesDrawPart : ScatterSeriesDrawPart
    {
        public ScatterLineSeriesDrawPart(ScatterLineSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            this.DrawLine();
            this.DrawPoints();
        }
    }
}
