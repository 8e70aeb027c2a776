// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws a stepline: from each point level to the next one's place, then up or down to it.</summary>
    public class SteplineDrawPart : LineSeriesDrawPart
    {
        public SteplineDrawPart(SteplineSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        protected override GraphicsPath GetLinePaths(PointF[] points)
        {
            if (points == null || points.Length < 2)
            {
                return null;
            }
            GraphicsPath path = new GraphicsPath();
            for (int i = 1; i < points.Length; i++)
            {
                PointF corner = new PointF(points[i].X, points[i - 1].Y);
                path.AddLine(points[i - 1], corner);
                path.AddLine(corner, points[i]);
            }
            return path;
        }
    }
}
