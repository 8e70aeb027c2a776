// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws a donut: pie slices with the middle (the inner radius factor of the radius) left open.</summary>
    public class DonutSeriesDrawPart : PieSeriesDrawPart
    {
        public DonutSeriesDrawPart(DonutSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        protected override GraphicsPath ConstructGraphicsPath(PieDataPoint point, RadRect modelLayoutSlot, float diameter)
        {
            RectangleF outer = this.GetPieSectionRect(point, modelLayoutSlot, diameter);
            float innerDiameter = diameter * ((DonutSeries)this.Element).InnerRadiusFactor;
            RectangleF inner = new RectangleF(outer.X + (outer.Width - innerDiameter) / 2, outer.Y + (outer.Height - innerDiameter) / 2, Math.Max(innerDiameter, 1f), Math.Max(innerDiameter, 1f));
            GraphicsPath path = new GraphicsPath();
            float start = (float)point.StartAngle;
            float sweep = (float)point.SweepAngle;
            if (sweep >= 360)
            {
                path.AddEllipse(outer);
                path.AddEllipse(inner);
                return path;
            }
            path.AddArc(outer, start, sweep);
            path.AddArc(inner, start + sweep, -sweep);
            path.CloseFigure();
            return path;
        }
    }
}
