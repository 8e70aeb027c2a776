// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws candles: a body from open to close (hollow when rising), with wicks to high and low.</summary>
    public class CandlestickSeriesDrawPart : OhlcSeriesDrawPart
    {
        public CandlestickSeriesDrawPart(CandlestickSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        protected override void DrawPoint(Graphics g, DataPointElement element, HlcDataPoint point, RectangleF slot)
        {
            float open = slot.Y + (float)((1 - point.numericalPlot.RelativeOpen) * slot.Height);
            float close = slot.Y + (float)((1 - point.numericalPlot.RelativeClose) * slot.Height);
            float center = slot.X + slot.Width / 2;
            RectangleF body = new RectangleF(slot.X, Math.Min(open, close), slot.Width, Math.Max(1, Math.Abs(close - open)));
            using (Pen pen = new Pen(this.Element.BorderColor, 1))
            {
                g.DrawLine(pen, center, slot.Y, center, body.Y);
                g.DrawLine(pen, center, body.Bottom, center, slot.Bottom);
                OhlcDataPoint ohlc = point as OhlcDataPoint;
                if (ohlc != null && ohlc.IsFalling)
                {
                    using (Brush brush = new SolidBrush(this.Element.BackColor))
                    {
                        g.FillRectangle(brush, body);
                    }
                }
                g.DrawRectangle(pen, body.X, body.Y, body.Width, body.Height);
            }
        }
    }
}
