// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws each point's slot as a filled, bordered rectangle (bars of any kind).</summary>
    public class BarSeriesDrawPartBase : ChartSeriesDrawPart
    {
        public BarSeriesDrawPartBase(ChartSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            RadGdiGraphics graphics = new RadGdiGraphics(this.Renderer.Surface as Graphics);
            foreach (UIChartElement child in this.Element.Children)
            {
                DataPointElement element = child as DataPointElement;
                if (element == null || !element.IsVisible || !element.DataPoint.IsInPlotRange)
                {
                    continue;
                }
                RectangleF rect = element.DataPoint.LayoutSlot.ToRectangleF();
                rect.Offset(this.OffsetX, this.OffsetY);
                if (rect.Width <= 0 && rect.Height <= 0)
                {
                    continue;
                }
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddRectangle(rect);
                    new FillPrimitiveImpl(element, null).PaintFill(graphics, path, rect);
                    new BorderPrimitiveImpl(element, null).PaintBorder(graphics, null, path, rect);
                }
            }
        }
    }
}
