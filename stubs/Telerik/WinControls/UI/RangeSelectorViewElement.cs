// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    /// <summary>A small view of a chart for a range selector: it draws the chart's current view in its bounds.</summary>
    public class RangeSelectorViewElement : RadElement
    {
        private readonly RadChartElement chartElement;

        public RangeSelectorViewElement(RadChartElement chartElement)
        {
            this.chartElement = chartElement;
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            Graphics g = graphics.UnderlayGraphics as Graphics;
            if (g != null && this.chartElement.View != null)
            {
                this.chartElement.View.Draw(g, new RectangleF(PointF.Empty, this.Size));
            }
        }
    }
}
