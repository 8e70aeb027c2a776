/*
 * Draws a radar line series by joining its point positions into a closed outline, then drawing
 * markers. GetLinePath builds that outline. RadarAreaSeriesDrawPart also uses it for its fill and
 * image clip.
 */
using Telerik.WinControls.Paint;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Primitives;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public class RadarLineSeriesDrawPart : RadarPointSeriesDrawPart
    {
        public RadarLineSeriesDrawPart(RadarLineSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            PointF[] points = this.GetPointsPositionsArray();

            if (points.Length > 1)
            {
                this.DrawLine();
            }

            this.DrawPoints();
        }

        /// <summary>
        /// Builds the outline from the layout positions of the data points.
        /// </summary>
        protected override GraphicsPath GetLinePath()
        {
            PointF[] points = this.GetPointsPositionsArray();
            GraphicsPath linePath = new GraphicsPath();

            // Two points give one straight segment, and a single point leaves the path empty.
            if (points.Length == 2)
            {
                linePath.AddLine(points[0], points[1]);
            }
            else if (points.Length != 1)
            {
                // Three or more points close back to the first point, so three points give a
                // triangle. With Spline set they form a closed curve bent by SplineTension,
                // otherwise a straight-edged polygon.
                if (this.Element is RadarLineSeries && ((RadarLineSeries)this.Element).Spline)
                {
                    linePath.AddClosedCurve(points, ((RadarLineSeries)this.Element).SplineTension);
                }
                else
                {
                    linePath.AddPolygon(points);
                }
            }

            return linePath;
        }
    }
}
