/*
 * Draws labels of bar series on a cartesian chart, reusing the base label drawing but changing
 * where the label slot sits and where connecting lines start and end. AdjustLayoutSlot moves the
 * label slot by the part's offsets, and the line start is placed on the bar edge that points along
 * the value axis, flipped when that axis is inverse. Both line points are shifted by the viewport
 * offset, except the end of a smart label. GetLineStart and GetLineEnd cast the renderer to
 * CartesianRenderer, so they need one.
 */
using Telerik.Charting;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class BarLabelElementDrawPart : LabelElementDrawPart
    {
        public BarLabelElementDrawPart(ChartSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        /// <summary>
        /// Only a CartesianRenderer shifts the slot; with any other renderer the rectangle comes
        /// back as given. Example: a slot at (40, 60) with OffsetX 5 and OffsetY -10 becomes (45,
        /// 50).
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
            BarSeries series = this.Element as BarSeries;
            CartesianArea area = ((CartesianRenderer)this.Renderer).Area;
            // The base start is the top center of the bar's slot, which is kept for a vertical bar
            // whose vertical axis is not inverse.
            PointF linePos = base.GetLineStart(label, point, isSmartLabel);

            if (area.Orientation == System.Windows.Forms.Orientation.Vertical)
            {
                if (series.VerticalAxis.IsInverse)
                {
                    linePos = new PointF((float)point.DataPoint.LayoutSlot.Center.X, (float)point.DataPoint.LayoutSlot.Bottom);
                }
            }
            else
            {
                // For horizontal bars the start is the middle of the right edge, or of the left
                // edge when the horizontal axis is inverse; the base value is never kept here.
                if (!series.HorizontalAxis.IsInverse)
                {
                    linePos = new PointF((float)point.DataPoint.LayoutSlot.Right, (float)point.DataPoint.LayoutSlot.Center.Y);
                }
                else
                {
                    linePos = new PointF((float)point.DataPoint.LayoutSlot.X, (float)point.DataPoint.LayoutSlot.Center.Y);
                }
            }
            linePos.X += this.ViewportOffsetX;
            linePos.Y += this.ViewportOffsetY;
            return linePos;
        }

        protected override PointF GetLineEnd(LabelElement label, DataPointElement point, bool isSmartLabel)
        {
            BarSeries series = this.Element as BarSeries;
            CartesianArea area = ((CartesianRenderer)this.Renderer).Area;
            PointF linePos = base.GetLineEnd(label, point, isSmartLabel);
            RectangleF labelRect;

            // A smart label has its own rectangle; otherwise the label's layout slot is used.
            if (isSmartLabel)
            {
                labelRect = label.SmartRectangle;
            }
            else
            {
                labelRect = ChartRenderer.ToRectangleF(label.GetLayoutSlot());
            }
            // With an inverse axis of the bars' direction the end moves to the opposite edge:
            // Bottom uses the label's top edge and Top its bottom edge, Left uses the label's right
            // edge and Right its left edge.
            if (area.Orientation == System.Windows.Forms.Orientation.Vertical)
            {
                if (series.VerticalAxis.IsInverse)
                {
                    LineSide lineSide = label.LineSide;
                    switch (lineSide)
                    {
                        case LineSide.Bottom:
                            linePos = new PointF(labelRect.X + labelRect.Width / 2, labelRect.Y);
                            break;
                        case LineSide.Top:
                            linePos = new PointF(labelRect.X + labelRect.Width / 2, labelRect.Bottom);
                            break;
                    }
                }
            }
            else
            {
                if (series.HorizontalAxis.IsInverse)
                {
                    LineSide lineSide = label.LineSide;
                    switch (lineSide)
                    {
                        case LineSide.Left:
                            linePos = new PointF(labelRect.Right, labelRect.Y + labelRect.Height / 2);
                            break;
                        case LineSide.Right:
                            linePos = new PointF(labelRect.X, labelRect.Y + labelRect.Height / 2);
                            break;
                    }
                }

            }
            // Only the end of a non-smart label gets the viewport offset; a smart rectangle is
            // used as it is.
            if (!isSmartLabel)
            {
                linePos.X += this.ViewportOffsetX;
                linePos.Y += this.ViewportOffsetY;
            }
            return linePos;
        }

    }
}
