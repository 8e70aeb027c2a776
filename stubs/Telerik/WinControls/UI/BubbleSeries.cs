// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Scatter points drawn as circles sized by a third value.</summary>
    public class BubbleSeries : ScatterSeries
    {
        public BubbleSeries()
        {
        }

        internal override ChartSeriesModel CreateScatterModel()
        {
            return new BubbleSeriesModel();
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new BubbleDataPoint();
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new BubblePointElement(point);
        }
    }
}
