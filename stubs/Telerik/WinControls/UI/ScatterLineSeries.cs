// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Scatter points joined by a line.</summary>
    public class ScatterLineSeries : ScatterSeries
    {
        public ScatterLineSeries()
        {
            this.BorderWidth = 2f;
        }

        public ScatterLineSeries(System.Drawing.SizeF pointSize)
            : base(pointSize)
        {
            this.BorderWidth = 2f;
        }

        public ScatterLineSeries(string xValueMember, string yValueMember)
            : base(xValueMember, yValueMember)
        {
            this.BorderWidth = 2f;
        }

        public bool Spline { get; set; }

        public float SplineTension { get; set; } = 0.5f;

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new ScatterLinePointElement(point);
        }
    }
}
