// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws a Bezier series: a curve from each point to the next through the next one's control points.</summary>
    public class BezierSeriesDrawPart : ScatterLineSeriesDrawPart
    {
        public BezierSeriesDrawPart(BezierSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        protected override GraphicsPath GetLinePath()
        {
            if (this.Element.DataPoints.Count < 2)
            {
                return null;
            }
            GraphicsPath path = new GraphicsPath();
            for (int i = 1; i < this.Element.DataPoints.Count; i++)
            {
                BezierDataPoint from = this.Element.DataPoints[i - 1] as BezierDataPoint;
                BezierDataPoint to = this.Element.DataPoints[i] as BezierDataPoint;
                if (from == null || to == null)
                {
                    continue;
                }
                path.AddBezier(this.Place(from.LayoutSlot.Center), this.Place(to.ControlPoint1LayoutSlot.Location),
                    this.Place(to.ControlPoint2LayoutSlot.Location), this.Place(to.LayoutSlot.Center));
            }
            return path;
        }

        private PointF Place(RadPoint point)
        {
            return new PointF(this.OffsetX + (float)point.X, this.OffsetY + (float)point.Y);
        }
    }
}
