// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws the points of a scatter series as markers.</summary>
    public class ScatterSeriesDrawPart : CartesianSeriesDrawPart
    {
        public ScatterSeriesDrawPart(ScatterSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            this.DrawPoints();
        }

        /// <summary>The places of the points, in the order of their slots (as the markers are drawn).</summary>
        protected override PointF[] GetPointsPositionsArray()
        {
            List<DataPoint> sorted = new List<DataPoint>();
            DataPointLayoutSlotComparer comparer = new DataPointLayoutSlotComparer();
            CartesianRenderer renderer = this.Renderer as CartesianRenderer;
            comparer.Vertical = renderer == null || renderer.Area.Orientation == Orientation.Vertical;
            comparer.Collection = this.Element.DataPoints;
            for (int i = 0; i < this.Element.Children.Count; i++)
            {
                DataPoint point = this.Element.DataPoints[i];
                int index = sorted.BinarySearch(point, comparer);
                sorted.Insert(index < 0 ? ~index : index, point);
            }
            PointF[] result = new PointF[sorted.Count];
            for (int i = 0; i < sorted.Count; i++)
            {
                result[i] = new PointF(this.OffsetX + (float)sorted[i].LayoutSlot.X, this.OffsetY + (float)sorted[i].LayoutSlot.Y);
            }
            return result;
        }

        protected override GraphicsPath GetLinePath()
        {
            PointF[] points = this.GetPointsPositionsArray();
            if (points.Length < 2)
            {
                return null;
            }
            GraphicsPath path = new GraphicsPath();
            ScatterLineSeries line = this.Element as ScatterLineSeries;
            if (line != null && line.Spline)
            {
                path.AddCurve(points, line.SplineTension);
            }
            else
            {
                path.AddLines(points);
            }
            return path;
        }
    }
}
