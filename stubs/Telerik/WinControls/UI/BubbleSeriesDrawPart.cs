// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws each bubble as a circle filling its slot.</summary>
    public class BubbleSeriesDrawPart : ScatterSeriesDrawPart
    {
        public BubbleSeriesDrawPart(BubbleSeries series, IChartRenderer renderer)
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
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddEllipse(rect);
                    new FillPrimitiveImpl(element, null).PaintFill(graphics, path, rect);
                    new BorderPrimitiveImpl(element, null).PaintBorder(graphics, null, path, rect);
                }
            }
        }
    }
}
