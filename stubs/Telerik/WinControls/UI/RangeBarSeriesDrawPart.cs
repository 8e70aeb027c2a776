// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Draws range bars: each slot from low to high.</summary>
    public class RangeBarSeriesDrawPart : BarSeriesDrawPartBase
    {
        public RangeBarSeriesDrawPart(RangeBarSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }
    }
}
