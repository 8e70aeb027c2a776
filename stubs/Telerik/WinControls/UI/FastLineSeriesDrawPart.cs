// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Draws a fast line: the line only, no point markers.</summary>
    public class FastLineSeriesDrawPart : LineSeriesDrawPart
    {
        public FastLineSeriesDrawPart(FastLineSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            this.DrawLine();
        }
    }
}
