// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Polar points joined by a line.</summary>
    public class PolarLineSeries : PolarPointSeries
    {
        public PolarLineSeries()
        {
            this.BorderWidth = 2f;
        }

        public bool Spline { get; set; }

        public float SplineTension { get; set; } = 0.5f;

        public bool IsClosed { get; set; } = true;

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new PolarLinePointElement(point);
        }
    }
}
