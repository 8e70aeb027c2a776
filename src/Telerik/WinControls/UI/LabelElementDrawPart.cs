/*
 * Paints the labels of a chart series onto the renderer's GDI+ surface and gives the hooks that
 * series-specific subclasses override. Draw walks each data point element and each LabelElement
 * under it, raises label formatting, picks a rectangle (the smart rectangle when smart labels are
 * on and it is set, otherwise the layout slot passed through AdjustLayoutSlot), rotates the
 * surface around that rectangle's center, and then paints the connecting line, background shape,
 * fill, border and text in that order. The connecting line runs from GetLineStart to GetLineEnd;
 * subclasses replace those two, AdjustLayoutSlot or DrawConnectingLine to fit their geometry.
 */
using Telerik.WinControls;
using System.Drawing;
using Telerik.Charting;
using Telerik.WinControls.UI;
using Telerik.WinControls.Paint;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class LabelElementDrawPart : DrawPart<ChartSeries>
    {
        public LabelElementDrawPart(ChartSeries owner, IChartRenderer renderer)
            : base(owner, renderer)
        {
        }

        public override void Draw()
        {
            if (!this.Element.ShowLabels)
            {
                return;
            }
            Graphics g = this.Renderer.Surface as Graphics;
            Telerik.WinControls.Paint.RadGdiGraphics graphics = new Telerik.WinControls.Paint.RadGdiGraphics(g);
            bool isSmartLabel = this.Element.View.ShowSmartLabels;
            bool drawLinesToLabels = this.Element.DrawLinesToLabels;

            // Each child of the series is expected to be a DataPointElement; the cast throws
            // otherwise.
            foreach (UIChartElement element in this.Element.Children)
            {
                DataPointElement dataPointElement = (DataPointElement)element;
                // Categorical points with no categoricalPlot are skipped together with all their
                // labels.
                if (dataPointElement.DataPoint is CategoricalDataPoint)
                    if ((dataPointElement.DataPoint as CategoricalDataPoint).categoricalPlot == null)
                        continue;
                for (int i = 0; i < dataPointElement.Children.Count; ++i)
                {
                    LabelElement labelElement = dataPointElement.Children[i] as LabelElement;

                    if (labelElement != null)
                    {
                        // Formatting is raised before the visibility and text checks, so a handler
                        // that hides the label or clears its text keeps it from being drawn.
                        labelElement.OnLabelFormatting(new ChartViewLabelFormattingEventArgs(labelElement));
                        if (!labelElement.IsVisible || string.IsNullOrEmpty(labelElement.Text))
                        {
                            continue;
                        }
                        Telerik.Charting.RadRect layoutRect = labelElement.GetLayoutSlot();
                        Rectangle drawRect;
                        // The smart rectangle is used only when it is set; an empty one falls back
                        // to the adjusted layout slot, so AdjustLayoutSlot never touches smart
                        // rectangles.
                        if (isSmartLabel && labelElement.SmartRectangle!=Rectangle.Empty)
                        {
                            drawRect = labelElement.SmartRectangle;
                        }
                        else
                        {
                            layoutRect = this.AdjustLayoutSlot(layoutRect, labelElement.DataPointElement);
                            drawRect = ChartRenderer.ToRectangle(layoutRect);
                        }
                        object state = graphics.SaveState();
                        int centerX = drawRect.X + drawRect.Width / 2;
                        int centerY = drawRect.Y + drawRect.Height / 2;
                        // The angle is reduced modulo 360 and keeps its sign: 450 becomes 90, -30
                        // stays -30, and 360 becomes 0, which skips rotation.
                        float angle = (float)this.Element.LabelRotationAngle % 360f;
                        if (angle != 0)
                        {
                            // Translating to the center, rotating and translating back turns the
                            // label about its own center; with center (50, 20), the point (50, 20)
                            // stays where it is.
                            graphics.TranslateTransform(centerX, centerY);
                            graphics.RotateTransform(angle);
                            graphics.TranslateTransform(-centerX, -centerY);
                        }
                        if (drawLinesToLabels)
                        {
                            // The flag passed on is true only when the smart rectangle was really
                            // used above, so the line ends on the same rectangle that is drawn.
                            DrawConnectingLine(graphics, labelElement, dataPointElement, isSmartLabel && labelElement.SmartRectangle != Rectangle.Empty);
                        }

                        // The background shape is painted on the underlying Graphics before fill,
                        // border and text, so it sits beneath them.
                        if (labelElement.BackgroundShape != null)
                        {
                            labelElement.BackgroundShape.Paint(graphics.UnderlayGraphics, drawRect);
                        }

                        FillPrimitiveImpl fill = new FillPrimitiveImpl(labelElement, null);
                        fill.PaintFill(graphics, 0, System.Drawing.Size.Empty, drawRect);
                        BorderPrimitiveImpl border = new BorderPrimitiveImpl(labelElement, null);
                        border.PaintBorder(graphics, 0, System.Drawing.Size.Empty, drawRect);
                        using (Brush brush = new SolidBrush(labelElement.ForeColor))
                        {
                            // The text box starts inside the left and top padding and narrows by
                            // the right and bottom padding: a draw rectangle (10, 10, 80, 20) with
                            // padding 2 on each side gives (12, 12, 78, 18).
                            RectangleF textRect = new RectangleF(drawRect.X + labelElement.Padding.Left, drawRect.Y + labelElement.Padding.Top, drawRect.Width - labelElement.Padding.Right, drawRect.Height - labelElement.Padding.Bottom);
                            var drawString = new System.Drawing.StringFormat();

                            drawString.Alignment = ContentAlignmentToHorizontalStringAlignment(labelElement.TextAlignment);
                            drawString.LineAlignment = ContentAlignmentToVerticalStringAlignment(labelElement.TextAlignment);

                            g.DrawString(labelElement.Text, labelElement.Font, brush, textRect, drawString);

                        }
                        // The transform is reset and the saved state restored only when a rotation
                        // was applied.
                        if (angle != 0)
                        {
                            graphics.ResetTransform();
                            graphics.RestoreState(state);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps the column of a ContentAlignment to a horizontal StringAlignment; values outside
        /// the nine named cases give Center.
        /// </summary>
        private StringAlignment ContentAlignmentToHorizontalStringAlignment(ContentAlignment contentAlignment)
        {
            switch (contentAlignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:         // Align text to the left
                    return StringAlignment.Near;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:   // Align text to the center
                    return StringAlignment.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight: // Align text to the right
                    return StringAlignment.Far;
            }
            return StringAlignment.Center;
        }
        /// <summary>
        /// Maps the row of a ContentAlignment to a vertical StringAlignment, with Center for any
        /// other value.
        /// </summary>
        private StringAlignment ContentAlignmentToVerticalStringAlignment(ContentAlignment contentAlignment)
        {
            switch (contentAlignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    return StringAlignment.Near;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    return StringAlignment.Center;
            }
            return StringAlignment.Center;
        }
        /// <summary>
        /// Draws a line that connects the give data point with the label.
        /// </summary>
        protected virtual void DrawConnectingLine(RadGdiGraphics graphics, LabelElement label, DataPointElement point, bool isSmartLabel)
        {
            PointF start = this.GetLineStart(label, point, isSmartLabel);
            PointF end = this.GetLineEnd(label, point, isSmartLabel);
            // With rotated labels the graphics already carry the rotation, so the start point goes
            // through the inverse transform and lands back on the data point once drawn, while the
            // end stays in the label's rotated space.
            if (this.Element.LabelRotationAngle != 0)
            {

                System.Drawing.Drawing2D.Matrix invMatrix = graphics.UnderlayGraphics.Transform;
                invMatrix.Invert();
                PointF[] pts = { start };
                invMatrix.TransformPoints(pts);
                start = pts[0];
            }

            // The line takes the data point's back color when SyncLinesToLabelsColor is set,
            // otherwise the series' LinesToLabelsColor; the point's parent must be a ChartSeries.
            if (((ChartSeries)(point.Parent)).SyncLinesToLabelsColor)
                graphics.DrawLine(point.BackColor, start.X, start.Y, end.X, end.Y);
            else
                graphics.DrawLine(((ChartSeries)(point.Parent)).LinesToLabelsColor, start.X, start.Y, end.X, end.Y);
        }

        /// <summary>
        /// Returns the middle of the label edge named by LineSide, measured on the smart rectangle
        /// or the layout slot; a LineSide outside the four cases gives (0, 0). Example: a slot
        /// (100, 40, 60, 20) with Bottom gives (130, 60).
        /// </summary>
        protected virtual PointF GetLineEnd(LabelElement label, DataPointElement point, bool isSmartLabel)
        {
            PointF linePos = PointF.Empty;
            RectangleF labelRect;

            if (isSmartLabel)
            {
                labelRect = label.SmartRectangle;
            }
            else
            {
                labelRect = ChartRenderer.ToRectangleF(label.GetLayoutSlot());
            }
            LineSide lineSide = label.LineSide;
            switch (lineSide)
            {
                case LineSide.Bottom:
                    linePos = new PointF(labelRect.X + labelRect.Width / 2, labelRect.Bottom);
                    break;
                case LineSide.Top:
                    linePos = new PointF(labelRect.X + labelRect.Width / 2, labelRect.Y);
                    break;
                case LineSide.Right:
                    linePos = new PointF(labelRect.Right, labelRect.Y + labelRect.Height / 2);
                    break;
                case LineSide.Left:
                    linePos = new PointF(labelRect.X, labelRect.Y + labelRect.Height / 2);
                    break;
            }
            return linePos;
        }

        /// <summary>
        /// The default start is the top center of the data point's layout slot: a slot (20, 50, 30,
        /// 100) gives (35, 50).
        /// </summary>
        protected virtual PointF GetLineStart(LabelElement label, DataPointElement point, bool isSmartLabel)
        {
            PointF linePos;
            Telerik.Charting.RadRect dpRect = point.DataPoint.LayoutSlot;
            linePos = new PointF((float)dpRect.Center.X, (float)point.DataPoint.LayoutSlot.Y);
            return linePos;
        }

        /// <summary>
        /// Hook for moving a label's layout slot before drawing; the base keeps it unchanged, and
        /// smart rectangles bypass it.
        /// </summary>
        protected virtual Telerik.Charting.RadRect AdjustLayoutSlot(Telerik.Charting.RadRect rect, DataPointElement point)
        {
            return rect;
        }
    }
}
