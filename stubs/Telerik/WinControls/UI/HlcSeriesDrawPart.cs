// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws high-low-close points: a line from high to low, with the close marked to the right.</summary>
    public class HlcSeriesDrawPart : ChartSeriesDrawPart
    {
        public HlcSeriesDrawPart(HlcSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            Graphics g = this.Renderer.Surface as Graphics;
            foreach (UIChartElement child in this.Element.Children)
            {
                DataPointElement element = child as DataPointElement;
                HlcDataPoint point = element != null ? element.DataPoint as HlcDataPoint : null;
                if (point == null || !element.IsVisible || point.numericalPlot == null)
                {
                    continue;
                }
                RectangleF slot = point.LayoutSlot.ToRectangleF();
                slot.Offset(this.OffsetX, this.OffsetY);
                this.DrawPoint(g, element, point, slot);
            }
        }

        protected virtual void DrawPoint(Graphics g, DataPointElement element, HlcDataPoint point, RectangleF slot)
        {
            float center = slot.X + slot.Width / 2;
            float close = slot.Y + (float)point.numericalPlot.PhysicalClose;
            using (Pen pen = new Pen(this.Element.BorderColor, 1))
            {
                g.DrawLine(pen, center, slot.Y, center, slot.Bottom);
                g.DrawLine(pen, center, close, slot.Right, close);
            }
        }
    }
}
