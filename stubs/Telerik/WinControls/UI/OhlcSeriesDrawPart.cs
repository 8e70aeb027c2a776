// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws open-high-low-close points: the high-low line with the open marked to the left and the close to the right.</summary>
    public class OhlcSeriesDrawPart : HlcSeriesDrawPart
    {
        public OhlcSeriesDrawPart(OhlcSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        protected override void DrawPoint(Graphics g, DataPointElement element, HlcDataPoint point, RectangleF slot)
        {
            base.DrawPoint(g, element, point, slot);
            float open = slot.Y + (float)((1 - point.numericalPlot.RelativeOpen) * slot.Height);
            using (Pen pen = new Pen(this.Element.BorderColor, 1))
            {
                g.DrawLine(pen, slot.X, open, slot.X + slot.Width / 2, open);
            }
        }
    }
}
