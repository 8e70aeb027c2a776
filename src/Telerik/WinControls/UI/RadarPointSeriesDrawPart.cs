/*
 * Draws a radar point series as markers only. It also supplies the point positions used by the
 * line and area subclasses.
 */
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class RadarPointSeriesDrawPart : PolarChartSeriesDrawPart
    {
        public RadarPointSeriesDrawPart(RadarPointSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            this.DrawPoints();
        }

        /// <summary>
        /// Returns one position per data point, in DataPoints order, taken from each layout slot's
        /// location.
        /// </summary>
        protected override PointF[] GetPointsPositionsArray()
        {
            PointF[] res = new PointF[this.Element.DataPoints.Count];

            for (int i = 0; i < this.Element.DataPoints.Count; i++)
            {
                var slot = this.Element.DataPoints[i].LayoutSlot;
                var point = slot.Location;
                // Slot coordinates are cast to float for System.Drawing.
                res[i].X = (float) (point.X);
                res[i].Y = (float) (point.Y);
            }

            return res;
        }

    }
}
