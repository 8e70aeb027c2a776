/*
 * Draws labels of point-style series with the base label drawing, moving label slots by the part's
 * offsets on a cartesian renderer and shifting connecting lines by the viewport offset.
 */
using System.Drawing;
using Telerik.WinControls.Paint;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public class PointLabelElementDrawPart : LabelElementDrawPart
    {
        public PointLabelElementDrawPart(ChartSeries element, IChartRenderer renderer)
            : base(element, renderer)
        {
        }

        /// <summary>
        /// Only a CartesianRenderer moves the slot; other renderers get it back unchanged.
        /// </summary>
        protected override Telerik.Charting.RadRect AdjustLayoutSlot(Telerik.Charting.RadRect rect, DataPointElement point)
        {
            if (this.Renderer is CartesianRenderer)
            {
                rect.X += this.OffsetX;
                rect.Y += this.OffsetY;
            }
            return rect;
        }

        protected override PointF GetLineStart(LabelElement label, DataPointElement point, bool isSmartLabel)
        {
            PointF linePos = base.GetLineStart(label, point, isSmartLabel);
            linePos.X += this.ViewportOffsetX;
            linePos.Y += this.ViewportOffsetY;
            return linePos;
        }


        protected override PointF GetLineEnd(LabelElement label, DataPointElement point, bool isSmartLabel)
        {
            PointF linePos = base.GetLineEnd(label, point, isSmartLabel);
            // Smart label rectangles are used as they are; only a layout-slot end gets the
            // viewport offset.
            if (!isSmartLabel)
            {
                linePos.X += this.ViewportOffsetX;
                linePos.Y += this.ViewportOffsetY;
            }
            return linePos;
        }
    }

}
