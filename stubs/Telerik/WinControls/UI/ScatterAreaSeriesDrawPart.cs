// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws a scatter area: the area under the line filled down to the plot's bottom, then the line and markers.</summary>
    public class ScatterAreaSeriesDrawPart : ScatterLineSeriesDrawPart
    {
        public ScatterAreaSeriesDrawPart(ScatterAreaSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            this.DrawArea();
            base.DrawSeriesParts();
        }

        protected override void DrawArea()
        {
            PointF[] points = this.GetPointsPositionsArray();
            if (points.Length < 2)
            {
                return;
            }
            RectangleF plot = this.Element.Model.LayoutSlot.ToRectangleF();
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLine(points[0].X, plot.Bottom, points[0].X, points[0].Y);
                path.AddLines(points);
                path.AddLine(points[points.Length - 1].X, points[points.Length - 1].Y, points[points.Length - 1].X, plot.Bottom);
                path.CloseFigure();
                RadGdiGraphics graphics = new RadGdiGraphics(this.Renderer.Surface as Graphics);
                new FillPrimitiveImpl(this.Element, null).PaintFill(graphics, path, path.GetBounds());
            }
        }
    }
}
