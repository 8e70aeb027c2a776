// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws each bar: its slot filled and bordered in its element's colours.</summary>
    public class BarSeriesDrawPart : BarSeriesDrawPartBase
    {
        public BarSeriesDrawPart(BarSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        public override DataPoint HitTest(Point location)
        {
            foreach (DataPoint point in this.Element.DataPoints)
            {
                RectangleF rect = point.LayoutSlot.ToRectangleF();
                rect.Offset(this.OffsetX, this.OffsetY);
                if (rect.Contains(location))
                {
                    return point;
                }
            }
            return null;
        }
    }
}
