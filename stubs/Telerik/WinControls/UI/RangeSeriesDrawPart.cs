// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws a range: the band between the line of the highs and the line of the lows.</summary>
    public class RangeSeriesDrawPart : ChartSeriesDrawPart
    {
        public RangeSeriesDrawPart(RangeSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            List<PointF> highs = new List<PointF>();
            List<PointF> lows = new List<PointF>();
            foreach (DataPoint point in this.Element.DataPoints)
            {
                if (!point.IsInPlotRange)
                {
                    continue;
                }
                RadRect slot = point.LayoutSlot;
                highs.Add(new PointF(this.OffsetX + (float)slot.X, this.OffsetY + (float)slot.Y));
                lows.Add(new PointF(this.OffsetX + (float)slot.Right, this.OffsetY + (float)slot.Bottom));
            }
            if (highs.Count < 2)
            {
                return;
            }
            RadGdiGraphics graphics = new RadGdiGraphics(this.Renderer.Surface as Graphics);
            using (GraphicsPath band = new GraphicsPath())
            {
                band.AddLines(highs.ToArray());
                lows.Reverse();
                band.AddLines(lows.ToArray());
                band.CloseFigure();
                UIChartElement look = this.Element.Children.Count > 0 ? this.Element.Children[0] : this.Element;
                new FillPrimitiveImpl(look, null).PaintFill(graphics, band, band.GetBounds());
                new BorderPrimitiveImpl(look, null).PaintBorder(graphics, null, band, band.GetBounds());
            }
        }
    }
}
