// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Scatter points joined by Bezier curves with two control points each.</summary>
    public class BezierSeries : ScatterLineSeries
    {
        public BezierSeries()
        {
            this.BorderWidth = 2f;
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new BezierDataPoint();
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new BezierPointElement(point);
        }
    }
}
