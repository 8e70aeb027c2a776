/*
 * Paints the bars of a waterfall series, draws the lines joining consecutive bars when the series
 * asks for them, and hit tests the bars. DrawSeriesParts walks the data points in order, turns
 * each layout slot into a bar rectangle, paints background, fill, border and image, and carries
 * one anchor point from bar to bar. DrawConnections draws from the previous anchor to an entry
 * point on the current bar, and FindConnectionPointForNextPoint then picks the anchor the next bar
 * starts from. Both methods choose corners from the chart orientation, axis inversion, the
 * direction of the bar's normalized range and its summary or total flag.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Telerik.WinControls.Paint;
    using Telerik.WinControls.Primitives;
    using Telerik.Charting;

    /// <summary>
    /// Draws the bars and the connections of a <see cref="WaterfallSeries"/>.
    /// </summary>
    public class WaterfallSeriesDrawPart : ChartSeriesDrawPart
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WaterfallSeriesDrawPart"/> class.
        /// </summary>
        /// <param name="series">The series.</param>
        /// <param name="renderer">The renderer.</param>
        public WaterfallSeriesDrawPart(WaterfallSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        /// <summary>
        /// Draws the series parts.
        /// </summary>
        public override void DrawSeriesParts()
        {
            Graphics graphics = ((ChartRenderer)this.Renderer).Graphics;
            RadGdiGraphics radGdiGraphics = new RadGdiGraphics(graphics);
            // PointF.Empty marks that no bar has been painted yet, so DrawConnections draws
            // nothing for the first painted bar.
            PointF previousPointConnection = PointF.Empty;
            WaterfallSeries series = this.Element as WaterfallSeries;
            for (int j = 0; j < this.Element.DataPoints.Count; j++)
            {
                var bounds = this.Element.DataPoints[j].LayoutSlot;
                // Offsets the layout slot by the part's OffsetX and OffsetY and moves it 1 pixel
                // down; vertical charts also move it 1 pixel left.
                RectangleF rect = new RectangleF((float)(this.OffsetX + bounds.X), (float)(this.OffsetY + bounds.Y), (float)bounds.Width, (float)bounds.Height);
                rect.Y += 1;

                // Orientation is read from the series' area on every iteration; it decides both
                // the 1-pixel shift and which dimension the aspect ratio scales.
                bool vertical = ((CartesianSeries)this.Element).area.Orientation == Orientation.Vertical;
                if (vertical)
                {
                    rect.X -= 1;
                }

                WaterfallDataPoint point = (WaterfallDataPoint)this.Element.DataPoints[j];
                // Children are indexed with the data point index, so they must match DataPoints in
                // order and count.
                DataPointElement element = (DataPointElement)this.Element.Children[j];

                // HeightAspectRatio scales the bar along its length. Vertical bars keep their
                // bottom edge, so height 100 with ratio 0.5 becomes 50 and Y moves down 50.
                // Horizontal bars keep their left edge and only the width shrinks.
                if (vertical)
                {
                    float height = rect.Height * element.HeightAspectRatio;
                    rect.Y += rect.Height - height;
                    rect.Height = height;
                }
                else
                {
                    float width = rect.Width * element.HeightAspectRatio;
                    rect.Width = width;
                }

                // The bar's thickness across the other axis is kept at 1 pixel or more, so thin
                // bars stay visible.
                if (vertical)
                {
                    rect.Width = Math.Max(rect.Width, 1.0f);
                }
                else
                {
                    rect.Height = Math.Max(rect.Height, 1.0f);
                }

                // Empty points are skipped unless they are summary or total bars. A skipped point
                // leaves previousPointConnection unchanged, so the next painted bar connects back
                // to the last painted one.
                if (!this.Element.DataPoints[j].isEmpty || point.IsSummary || point.IsTotal)
                {
                    // Layers paint in order: background shape, fill, border, then an image clipped
                    // to the bar rectangle.
                    RadImageShape backgroundShape = element.BackgroundShape;
                    if (backgroundShape != null)
                    {
                        backgroundShape.Paint(graphics, rect);
                    }

                    FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(element, null);
                    fillPrimitive.PaintFill(
                        radGdiGraphics,
                        0f,
                        new SizeF(1.0f, 1.0f),
                        rect);

                    BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(element, null);
                    borderPrimitive.PaintBorder(
                        radGdiGraphics,
                        0f,
                        new SizeF(1.0f, 1.0f),
                        rect);

                    if (element.Image != null)
                    {
                        graphics.SetClip(rect);
                        ImagePrimitiveImpl image = new ImagePrimitiveImpl(element);
                        image.PaintImage(radGdiGraphics, element.Image, rect,
                            element.ImageLayout, element.ImageAlignment, element.ImageOpacity, false);
                        graphics.ResetClip();
                    }

                    // The connection into this bar is drawn before the anchor for the next bar is
                    // computed, because the second call overwrites previousPointConnection.
                    if (series.DrawConnectionsBetweenBars)
                    {
                        DrawConnections(graphics, previousPointConnection, rect, point);
                        previousPointConnection = this.FindConnectionPointForNextPoint(rect, point);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the connections.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="previousPointConnection">The previous point connection.</param>
        /// <param name="barBounds">The bar bounds.</param>
        /// <param name="point">The point.</param>
        protected virtual void DrawConnections(Graphics graphics, PointF previousPointConnection, RectangleF barBounds, WaterfallDataPoint point)
        {
            WaterfallSeries series = this.Element as WaterfallSeries;
            // Nothing is drawn while no previous anchor exists.
            if (previousPointConnection != PointF.Empty)
            {
                PointF nextPointConnection = barBounds.Location;
                // Picks where the line meets the current bar. In vertical charts the x is the
                // bar's right edge, or its left edge when the horizontal axis is inverse. The y is
                // the bottom for a rising range (NormalizedFrom < NormalizedTo) on a non-total
                // bar, or for a total bar with an inverse vertical axis, and the top otherwise.
                if (((CartesianRenderer)this.Renderer).Area.Orientation == Orientation.Vertical)
                {
                    if (series.HorizontalAxis.IsInverse)
                    {
                        if (point.numericalPlot.NormalizedFrom < point.numericalPlot.NormalizedTo && !point.IsTotal)
                        {
                            nextPointConnection = new PointF(barBounds.X, barBounds.Bottom);
                        }
                        else if (point.IsTotal && series.VerticalAxis.IsInverse)
                        {
                            nextPointConnection = new PointF(barBounds.X, barBounds.Bottom);
                        }
                        else
                        {
                            nextPointConnection = new PointF(barBounds.X, barBounds.Y);
                        }
                    }
                    else
                    {
                        if (point.numericalPlot.NormalizedFrom < point.numericalPlot.NormalizedTo && !point.IsTotal)
                        {
                            nextPointConnection = new PointF(barBounds.Right, barBounds.Bottom);
                        }
                        else if (point.IsTotal && series.VerticalAxis.IsInverse)
                        {
                            nextPointConnection = new PointF(barBounds.Right, barBounds.Bottom);
                        }
                        else
                        {
                            nextPointConnection = new PointF(barBounds.Right, barBounds.Y);
                        }
                    }
                }
                else
                {
                    // Horizontal charts fix the y instead: the bottom edge with an inverse
                    // vertical axis, the top edge otherwise. The x is the left edge for a rising
                    // non-total bar or for a total bar with an inverse horizontal axis, and the
                    // right edge otherwise.
                    if (series.VerticalAxis.IsInverse)
                    {
                        if (point.numericalPlot.NormalizedFrom < point.numericalPlot.NormalizedTo && !point.IsTotal)
                        {
                            nextPointConnection = new PointF(barBounds.X, barBounds.Bottom);
                        }
                        else if (point.IsTotal && series.HorizontalAxis.IsInverse)
                        {
                            nextPointConnection = new PointF(barBounds.X, barBounds.Bottom);
                        }
                        else
                        {
                            nextPointConnection = new PointF(barBounds.Right, barBounds.Bottom);
                        }
                    }
                    else
                    {
                        if (point.numericalPlot.NormalizedFrom < point.numericalPlot.NormalizedTo && !point.IsTotal)
                        {
                            nextPointConnection = new PointF(barBounds.X, barBounds.Y);
                        }
                        else if (point.IsTotal && series.HorizontalAxis.IsInverse)
                        {
                            nextPointConnection = new PointF(barBounds.X, barBounds.Y);
                        }
                        else
                        {
                            nextPointConnection = new PointF(barBounds.Right, barBounds.Y);
                        }
                    }
                }

                // The pen takes the series' connection color, width and dash style, with the
                // custom dash pattern applied only for DashStyle.Custom. It is disposed in finally
                // even if drawing throws.
                Pen pen = new Pen(series.ConnectionColor);
                try
                {
                    pen.Width = series.ConnectionWidth;
                    pen.DashStyle = series.ConnectionDashStyle;
                    if (series.ConnectionDashStyle == DashStyle.Custom)
                    {
                        pen.DashPattern = series.ConnectionDashPattern;
                    }

                    graphics.DrawLine(pen, previousPointConnection, nextPointConnection);
                }
                finally
                {
                    if (pen != null)
                    {
                        pen.Dispose();
                    }
                }   
            }
        }

        /// <summary>
        /// Finds the connection point for next point.
        /// </summary>
        /// <param name="barBounds">The bar bounds.</param>
        /// <param name="point">The point.</param>
        protected virtual PointF FindConnectionPointForNextPoint(RectangleF barBounds, WaterfallDataPoint point)
        {
            WaterfallSeries series = this.Element as WaterfallSeries;
            // Only IsSummary, not IsTotal, changes the choice here, and summary bars test the
            // range direction the opposite way from other bars. In vertical charts the anchor is
            // on the left edge, or the right edge when the horizontal axis is inverse. A summary
            // bar anchors at the bottom when NormalizedFrom < NormalizedTo, any other bar when
            // NormalizedFrom > NormalizedTo, and otherwise the anchor is at the top. For example,
            // a non-summary bar from 0.2 to 0.5 on non-inverse axes anchors at its top-left
            // corner.
            if (((CartesianRenderer)this.Renderer).Area.Orientation == Orientation.Vertical)
            {
                if (series.HorizontalAxis.IsInverse)
                {
                    if (point.IsSummary)
                    {
                        if (point.numericalPlot.NormalizedFrom < point.numericalPlot.NormalizedTo)
                        {
                            return new PointF(barBounds.Right, barBounds.Bottom);
                        }
                        else
                        {
                            return new PointF(barBounds.Right, barBounds.Y);
                        }
                    }
                    else
                    {
                        if (point.numericalPlot.NormalizedFrom > point.numericalPlot.NormalizedTo)
                        {
                            return new PointF(barBounds.Right, barBounds.Bottom);
                        }
                        else
                        {
                            return new PointF(barBounds.Right, barBounds.Y);
                        }
                    }
                }
                else
                {
                    if (point.IsSummary)
                    {
                        if (point.numericalPlot.NormalizedFrom < point.numericalPlot.NormalizedTo)
                        {
                            return new PointF(barBounds.X, barBounds.Bottom);
                        }
                        else
                        {
                            return new PointF(barBounds.X, barBounds.Y);
                        }
                    }
                    else
                    {
                        if (point.numericalPlot.NormalizedFrom > point.numericalPlot.NormalizedTo)
                        {
                            return new PointF(barBounds.X, barBounds.Bottom);
                        }
                        else
                        {
                            return new PointF(barBounds.X, barBounds.Y);
                        }
                    }
                }
            }
            else
            {
                // Horizontal charts anchor on the bottom edge, except a non-summary bar with an
                // inverse vertical axis, which anchors on the top edge. The x is the left edge
                // when a summary bar rises or another bar falls, and the right edge otherwise.
                if (series.VerticalAxis.IsInverse)
                {
                    if (point.IsSummary)
                    {
                        if (point.numericalPlot.NormalizedFrom < point.numericalPlot.NormalizedTo)
                        {
                            return new PointF(barBounds.Left, barBounds.Bottom);
                        }
                        else
                        {
                            return new PointF(barBounds.Right, barBounds.Bottom);
                        }
                    }
                    else
                    {
                        if (point.numericalPlot.NormalizedFrom > point.numericalPlot.NormalizedTo)
                        {
                            return new PointF(barBounds.Left, barBounds.Y);
                        }
                        else
                        {
                            return new PointF(barBounds.Right, barBounds.Y);
                        }
                    }
                }
                else
                {
                    if (point.IsSummary)
                    {
                        if (point.numericalPlot.NormalizedFrom < point.numericalPlot.NormalizedTo)
                        {
                            return new PointF(barBounds.Left, barBounds.Bottom);
                        }
                        else
                        {
                            return new PointF(barBounds.Right, barBounds.Bottom);
                        }
                    }
                    else
                    {
                        if (point.numericalPlot.NormalizedFrom > point.numericalPlot.NormalizedTo)
                        {
                            return new PointF(barBounds.Left, barBounds.Bottom);
                        }
                        else
                        {
                            return new PointF(barBounds.Right, barBounds.Bottom);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hits the test.
        /// </summary>
        /// <param name="location">The location.</param>
        public override DataPoint HitTest(Point location)
        {
            for (int i = 0; i < this.Element.DataPoints.Count; i++)
            {
                // Tests only the layout slot plus offsets, without the 1-pixel shift or the
                // aspect-ratio scaling applied when painting, and includes empty points that were
                // not painted. The first containing bar wins; with none, the base hit test
                // decides.
                var bounds = this.Element.DataPoints[i].LayoutSlot;
                RectangleF rect = new RectangleF((float)(this.OffsetX + bounds.X), (float)(this.OffsetY + bounds.Y), (float)bounds.Width, (float)bounds.Height);
                if (rect.Contains(location.X, location.Y))
                {
                    return this.Element.DataPoints[i];
                }
            }

            return base.HitTest(location);
        }
    }
}
