/*
 * Paints a Cartesian chart axis with GDI+: the axis line, its tick marks and the bands that mark
 * scale breaks, and it also shifts the clip rectangle used for that painting. Every drawing method
 * maps model layout slots to screen space the same way, adding the inherited viewport offsets and
 * the renderer's per-axis offset from GetAxisOffset, so changing that mapping in one method and
 * not the others misaligns the parts. Ticks and break bands also add the view's plot origin along
 * the axis direction. DrawScaleBreaks picks a per-axis-type method from the element's runtime
 * type. Each of those methods computes one band rectangle per break and passes it to
 * DrawVerticalScaleBreakLines or DrawHorizontalScaleBreakLines, which paint it in the style set on
 * the axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Paint;
namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Axis-specific draw part; Element, Renderer and the viewport offsets used below are
    /// inherited. Most methods cast Renderer to CartesianRenderer, so this part only works with
    /// that renderer.
    /// </summary>
    public class CartesianAxisDrawPart : AxisDrawPart
    {
        /// <summary>
        /// Passes the axis and renderer straight to the base; no state of its own is kept.
        /// </summary>
        public CartesianAxisDrawPart(CartesianAxis axis, IChartRenderer renderer)
            : base(axis, renderer)
        {

        }

        /// <summary>
        /// Builds the axis as one straight line along an edge of the axis layout slot and hands it
        /// to BorderPrimitiveImpl to paint with the axis element's settings.
        /// </summary>
        protected override void DrawAxis()
        {
            AxisModel model = this.Element.Model;
            RadRect rect = model.layoutSlot;
            float x1, y1,x2, y2;

            // First-type axes run across the slot's full width. The line sits on the slot's top
            // edge when the axis is at the bottom and on its bottom edge otherwise. Example: a
            // slot with X=10, Y=200, Width=300 at the bottom gives (10,200)-(310,200) before
            // offsets.
            if (model.Type == AxisType.First)
            {
                x1 = base.ViewportOffsetX + (float)rect.X;
                x2 = base.ViewportOffsetX + (float)(rect.Right);

                if (model.VerticalLocation == AxisVerticalLocation.Bottom)
                {
                    y1 = base.ViewportOffsetY + (float)rect.Y;
                    y2 = base.ViewportOffsetY + (float)rect.Y;
                }
                else
                {
                    y1 = base.ViewportOffsetY + (float)rect.Bottom;
                    y2 = base.ViewportOffsetY + (float)rect.Bottom;
                }
            }
            else
            {
                // Other axes run over the slot's full height, on the slot's right edge for a
                // left-located axis and on its left edge otherwise.
                y1 = base.ViewportOffsetY + (float)rect.Y;
                y2 = base.ViewportOffsetY + (float)rect.Bottom;

                if (model.HorizontalLocation == AxisHorizontalLocation.Left)
                {
                    x1 = base.ViewportOffsetX + (float)rect.Right;
                    x2 = base.ViewportOffsetX + (float)rect.Right;
                }
                else
                {
                    x1 = base.ViewportOffsetX + (float)rect.X;
                    x2 = base.ViewportOffsetX + (float)rect.X;
                }
            }
        
            CartesianRenderer cRenderer = this.Renderer as CartesianRenderer;      
            RadGdiGraphics graphics = new RadGdiGraphics(cRenderer.Graphics);
            // outerRect is the unshifted layout slot; only the path points get the viewport and
            // axis offsets.
            RectangleF outerRect = ChartRenderer.ToRectangleF(model.layoutSlot);
            SizeF offset = ((CartesianRenderer)this.Renderer).GetAxisOffset((CartesianAxis)this.Element);
            // The line is wrapped in a one-segment path because PaintBorder takes a GraphicsPath
            // rather than two points.
            GraphicsPath path = new GraphicsPath();
            path.AddLine(x1 + offset.Width, y1 + offset.Height, x2 + offset.Width, y2 + offset.Height);

            BorderPrimitiveImpl border = new BorderPrimitiveImpl(Element, null);
            border.PaintBorder(graphics, null, path, outerRect);
        }

        /// <summary>
        /// Fills one rectangle per visible tick in the axis BorderColor. Each rectangle comes from
        /// the tick's layout slot plus the viewport offset, the axis offset and the plot origin,
        /// with one-pixel nudges and a shift next to scale breaks.
        /// </summary>
        protected override void DrawTicks()
        {
            AxisModel model = this.Element.Model;
            CartesianAxis element = this.Element as CartesianAxis;
            SizeF offset = ((CartesianRenderer)this.Renderer).GetAxisOffset((CartesianAxis)this.Element);

            CartesianRenderer cRenderer = this.Renderer as CartesianRenderer;
            // The graphics state is saved before the loop and restored after it, so any change the
            // fill calls make to the shared renderer Graphics is undone.
            GraphicsState initialState = cRenderer.Graphics.Save();
            RadGdiGraphics graphics = new RadGdiGraphics(cRenderer.Graphics);

            for (int i = 0; i < model.ticks.Count; i++)
            {
                AxisTickModel tick = model.ticks[i];

                // Hidden ticks are skipped entirely and get neither a rectangle nor a scale-break
                // adjustment.
                if (!tick.isVisible)
                {
                    continue;
                }

                RadRect tickRect = tick.layoutSlot;
                RectangleF tickRectangle = ChartRenderer.ToRectangleF(tickRect);
                tickRectangle.X += this.ViewportOffsetX + offset.Width;
                tickRectangle.Y += this.ViewportOffsetY + offset.Height;
                if (model.Type == AxisType.First)
                {
                    float plotOriginX = (float)((IChartView)this.Element.View).PlotOriginX;
                    tickRectangle.X += plotOriginX;
                    // On a First-type axis only the last tick moves one pixel right.
                    if (tick.position == TickPosition.Last)
                    {
                        tickRectangle.X += 1;
                    }
                }
                else
                {
                    float plotOriginY = (float)((IChartView)this.Element.View).PlotOriginY;
                    tickRectangle.Y += plotOriginY;
                    // On the other axis every tick except the last moves one pixel down. All ticks
                    // also move one pixel right when the axis is on the right.
                    if (tick.position != TickPosition.Last)
                    {
                        tickRectangle.Y += 1;
                    }

                    if (model.HorizontalLocation == AxisHorizontalLocation.Right)
                    {
                        tickRectangle.X += 1;
                    }

                    // Two neighbouring ticks with nearly equal normalized values mark the two
                    // sides of a scale break. The first tick of such a pair moves down and the
                    // second moves up, each by half the break size rounded away from zero. For
                    // ScaleBreakSize 5 that is 2.5, rounded to 3 pixels.
                    if (tick.next != null && RadMath.AreClose(tick.normalizedValue, tick.next.normalizedValue))
                    {
                        tickRectangle.Y += (float)Math.Round(element.ScaleBreakSize / 2d, MidpointRounding.AwayFromZero);
                    }

                    if (tick.previous != null && RadMath.AreClose(tick.normalizedValue, tick.previous.normalizedValue))
                    {
                        tickRectangle.Y -= 
                            (float)Math.Round(element.ScaleBreakSize / 2d, MidpointRounding.AwayFromZero);
                    }
                }

                graphics.FillRectangle(tickRectangle, this.Element.BorderColor);
            }

            cRenderer.Graphics.Restore(initialState);
        }

        /// <summary>
        /// Does nothing without scale breaks; otherwise runs the method that matches the axis's
        /// runtime type. The three type checks are independent, so an axis of none of these types
        /// gets no break bands.
        /// </summary>
        protected override void DrawScaleBreaks()
        {
            if (!this.Element.Model.HasScaleBreaks)
            {
                return;
            }

            NumericalAxis numAxis = this.Element as NumericalAxis;
            if (numAxis != null)
            {
                this.DrawNumericalAxisScaleBreaks(numAxis);
            }

            CategoricalAxis catAxis = this.Element as CategoricalAxis;
            if (catAxis != null)
            {
                this.DrawCategoricalAxisScaleBreaks(catAxis);
            }

            DateTimeContinuousAxis dateTimeAxis = this.Element as DateTimeContinuousAxis;
            if (dateTimeAxis != null)
            {
                this.DrawDateTimeContinuousScaleBreaks(dateTimeAxis);
            }
        }

        /// <summary>
        /// For numerical axes a break is a visible tick whose next tick has nearly the same
        /// normalized value. Only the first tick of such a pair produces a band, so each break is
        /// drawn once.
        /// </summary>
        protected virtual void DrawNumericalAxisScaleBreaks(NumericalAxis axis)
        {
            NumericalAxisModel model = axis.Model as NumericalAxisModel;
            if (model == null || !model.HasScaleBreaks)
            {
                return;
            }

            SizeF offset = ((CartesianRenderer)this.Renderer).GetAxisOffset((CartesianAxis)this.Element);

            CartesianRenderer cRenderer = this.Renderer as CartesianRenderer;
            RadGdiGraphics g = new RadGdiGraphics(cRenderer.Graphics);

            for (int i = 0; i < model.ticks.Count; i++)
            {
                AxisTickModel tick = model.ticks[i];
                if (!tick.isVisible)
                {
                    continue;
                }

                RadRect tickRect = tick.layoutSlot;
                RectangleF tickRectangle = ChartRenderer.ToRectangleF(tickRect);
                // Positioning follows DrawTicks, except that on the vertical axis the one-pixel
                // downward nudge and the half-break shift are not applied.
                tickRectangle.X += this.ViewportOffsetX + offset.Width;
                tickRectangle.Y += this.ViewportOffsetY + offset.Height;

                if (model.Type == AxisType.First)
                {
                    float plotOriginX = (float)((IChartView)this.Element.View).PlotOriginX;
                    tickRectangle.X += plotOriginX;
                    if (tick.position == TickPosition.Last)
                    {
                        tickRectangle.X += 1;
                    }

                    // On a First-type axis the band is a vertical strip ScaleBreakSize wide. It is
                    // centred on the tick by the rounded half size and moved right by TickWidth.
                    // It starts at the plot area's top, and its height is the area height minus
                    // the axis slot height plus one tick slot height. Example: tick X 100, size 6
                    // and TickWidth 1 give a strip starting at 98.
                    if (tick.next != null && RadMath.AreClose(tick.normalizedValue, tick.next.normalizedValue))
                    {
                        RectangleF dotsRect = new RectangleF(
                            tickRectangle.X - (float)Math.Round(axis.ScaleBreakSize / 2d, MidpointRounding.AwayFromZero) + axis.TickWidth,
                            (float)((CartesianRenderer)this.Renderer).Area.AreaModel.LayoutSlot.Y,
                            (float)axis.ScaleBreakSize,
                            (float)(((CartesianRenderer)this.Renderer).Area.AreaModel.LayoutSlot.Height - model.LayoutSlot.Height + tick.LayoutSlot.Height));

                        this.DrawVerticalScaleBreakLines(dotsRect);
                    }
                }
                else
                {
                    float plotOriginY = (float)((IChartView)this.Element.View).PlotOriginY;
                    tickRectangle.Y += plotOriginY;

                    if (model.HorizontalLocation == AxisHorizontalLocation.Right)
                    {
                        tickRectangle.X += 1;
                    }

                    // On the vertical axis the band is a horizontal strip that starts at the
                    // tick's right edge. It runs for the area width minus the axis slot's right
                    // edge and is ScaleBreakSize plus TickWidth tall. Its top is the tick Y minus
                    // the rounded half size plus TickWidth.
                    if (tick.next != null && RadMath.AreClose(tick.normalizedValue, tick.next.normalizedValue))
                    {
                        RectangleF dotsRect = new RectangleF(
                            tickRectangle.Right,
                            tickRectangle.Y - (float)Math.Round(axis.ScaleBreakSize / 2d, MidpointRounding.AwayFromZero) + axis.TickWidth,
                            (float)(((CartesianRenderer)this.Renderer).Area.AreaModel.LayoutSlot.Width - model.LayoutSlot.Right),
                            (float)axis.ScaleBreakSize + axis.TickWidth);

                        this.DrawHorizontalScaleBreakLines(dotsRect);
                    }
                }
            }
        }

        /// <summary>
        /// Categorical axes mark breaks with the tick's scaleBreakTick flag instead of comparing
        /// values. Every visible flagged tick produces one band.
        /// </summary>
        protected virtual void DrawCategoricalAxisScaleBreaks(CategoricalAxis axis)
        {
            CategoricalAxisModel model = axis.Model as CategoricalAxisModel;
            if (model == null || !model.HasScaleBreaks)
            {
                return;
            }

            SizeF offset = ((CartesianRenderer)this.Renderer).GetAxisOffset((CartesianAxis)this.Element);

            CartesianRenderer cRenderer = this.Renderer as CartesianRenderer;
            RadGdiGraphics g = new RadGdiGraphics(cRenderer.Graphics);
 
            for (int i = 0; i < model.ticks.Count; i++)
            {
                AxisTickModel tick = model.ticks[i];
                if (!tick.isVisible)
                {
                    continue;
                }

                RadRect tickRect = tick.layoutSlot;
                RectangleF tickRectangle = ChartRenderer.ToRectangleF(tickRect);
                tickRectangle.X += this.ViewportOffsetX + offset.Width;
                tickRectangle.Y += this.ViewportOffsetY + offset.Height;

                // Ticks not flagged as break ticks are skipped after positioning; only flagged
                // ones go on to get a band.
                if (!tick.scaleBreakTick)
                {
                    continue;
                }

                if (model.Type == AxisType.First)
                {
                    float plotOriginX = (float)((IChartView)this.Element.View).PlotOriginX;
                    tickRectangle.X += plotOriginX;
                    if (tick.position == TickPosition.Last)
                    {
                        tickRectangle.X += 1;
                    }

                    // In BetweenTicks plot mode the break moves to the midpoint between this tick
                    // and the next. Example: a tick at X 100 with the next at 140 moves by 20, to
                    // 120. This step reads tick.next, so in this mode a flagged tick needs a
                    // following tick.
                    if (model.ActualPlotMode == AxisPlotMode.BetweenTicks)
                    {
                        tickRectangle.X += (float)((tick.next.LayoutSlot.X - tick.LayoutSlot.X) / 2);
                    }

                    // Unlike the numerical case, the half size here is not rounded and TickWidth
                    // is not added, so the strip is centred exactly on the possibly shifted tick
                    // position.
                    RectangleF dotsRect = new RectangleF(
                        tickRectangle.X - (float)axis.ScaleBreakSize / 2,
                        (float)((CartesianRenderer)this.Renderer).Area.AreaModel.LayoutSlot.Y,
                        (float)axis.ScaleBreakSize,
                        (float)(((CartesianRenderer)this.Renderer).Area.AreaModel.LayoutSlot.Height + tick.LayoutSlot.Height - model.LayoutSlot.Height));

                    this.DrawVerticalScaleBreakLines(dotsRect);
                }
                else
                {
                    float plotOriginY = (float)((IChartView)this.Element.View).PlotOriginY;
                    tickRectangle.Y += plotOriginY;

                    if (model.HorizontalLocation == AxisHorizontalLocation.Right)
                    {
                        tickRectangle.X += 1;
                    }

                    if (model.ActualPlotMode == AxisPlotMode.BetweenTicks)
                    {
                        tickRectangle.Y += (float)((tick.next.LayoutSlot.Y - tick.LayoutSlot.Y) / 2);
                    }

                    // The horizontal strip starts at the tick's left edge. Its width is the area
                    // width minus the axis slot's right edge plus one tick slot width. Its top is
                    // the tick Y minus half the size plus TickWidth.
                    RectangleF dotsRect = new RectangleF(
                        tickRectangle.Left,
                        tickRectangle.Y - (float)axis.ScaleBreakSize / 2 + axis.TickWidth,
                        (float)(((CartesianRenderer)this.Renderer).Area.AreaModel.LayoutSlot.Width - model.LayoutSlot.Right + tick.LayoutSlot.Width),
                        (float)axis.ScaleBreakSize);

                    this.DrawHorizontalScaleBreakLines(dotsRect);
                }
            }
        }

        /// <summary>
        /// Works like the categorical version, with breaks marked by the scaleBreakTick flag.
        /// </summary>
        protected virtual void DrawDateTimeContinuousScaleBreaks(DateTimeContinuousAxis axis)
        {
            DateTimeContinuousAxisModel model = axis.Model as DateTimeContinuousAxisModel;
            if (model == null || !model.HasScaleBreaks)
            {
                return;
            }

            SizeF offset = ((CartesianRenderer)this.Renderer).GetAxisOffset((CartesianAxis)this.Element);

            CartesianRenderer cRenderer = this.Renderer as CartesianRenderer;
            RadGdiGraphics g = new RadGdiGraphics(cRenderer.Graphics);

            for (int i = 0; i < model.ticks.Count; i++)
            {
                AxisTickModel tick = model.ticks[i];
                if (!tick.isVisible)
                {
                    continue;
                }

                RadRect tickRect = tick.layoutSlot;
                RectangleF tickRectangle = ChartRenderer.ToRectangleF(tickRect);
                tickRectangle.X += this.ViewportOffsetX + offset.Width;
                tickRectangle.Y += this.ViewportOffsetY + offset.Height;

                // Besides unflagged ticks, a flagged tick with no next tick is skipped here, so
                // the BetweenTicks midpoint below always has a neighbour to read.
                if (!tick.scaleBreakTick || tick.next == null)
                {
                    continue;
                }

                if (model.Type == AxisType.First)
                {
                    float plotOriginX = (float)((IChartView)this.Element.View).PlotOriginX;
                    tickRectangle.X += plotOriginX;
                    if (tick.position == TickPosition.Last)
                    {
                        tickRectangle.X += 1;
                    }

                    if (model.ActualPlotMode == AxisPlotMode.BetweenTicks)
                    {
                        tickRectangle.X += (float)((tick.next.LayoutSlot.X - tick.LayoutSlot.X) / 2);
                    }

                    RectangleF dotsRect = new RectangleF(
                        tickRectangle.X - (float)axis.ScaleBreakSize / 2,
                        (float)((CartesianRenderer)this.Renderer).Area.AreaModel.LayoutSlot.Y,
                        (float)axis.ScaleBreakSize,
                        (float)(((CartesianRenderer)this.Renderer).Area.AreaModel.LayoutSlot.Height + tick.LayoutSlot.Height - model.LayoutSlot.Height));

                    this.DrawVerticalScaleBreakLines(dotsRect);
                }
                else
                {
                    float plotOriginY = (float)((IChartView)this.Element.View).PlotOriginY;
                    tickRectangle.Y += plotOriginY;

                    if (model.HorizontalLocation == AxisHorizontalLocation.Right)
                    {
                        tickRectangle.X += 1;
                    }

                    if (model.ActualPlotMode == AxisPlotMode.BetweenTicks)
                    {
                        tickRectangle.Y += (float)((tick.next.LayoutSlot.Y - tick.LayoutSlot.Y) / 2);
                    }

                    RectangleF dotsRect = new RectangleF(
                        tickRectangle.Left,
                        tickRectangle.Y - (float)axis.ScaleBreakSize / 2 + axis.TickWidth,
                        (float)(((CartesianRenderer)this.Renderer).Area.AreaModel.LayoutSlot.Width - model.LayoutSlot.Right + tick.LayoutSlot.Width),
                        (float)axis.ScaleBreakSize);

                    this.DrawHorizontalScaleBreakLines(dotsRect);
                }
            }
        }

        /// <summary>
        /// Paints a vertical break band in one of three styles; any other ScaleBreakStyle value
        /// draws nothing. Drawing goes to Renderer.Surface cast to Graphics, not to the
        /// CartesianRenderer Graphics that the callers use.
        /// </summary>
        protected virtual void DrawVerticalScaleBreakLines(RectangleF rect)
        {
            Graphics surface = this.Renderer.Surface as Graphics;
            RadGdiGraphics g = new RadGdiGraphics(surface);

            CartesianAxis element = this.Element as CartesianAxis;
            // Straight: a filled rectangle with border lines down its left and right edges only.
            if (element.ScaleBreakStyle == ScaleBreakStyle.Straight)
            {
                g.FillRectangle(rect, element.ScaleBreakBackColor);
                g.DrawLine(element.ScaleBreakBorderColor,
                    rect.X, rect.Y, rect.X, rect.Y + rect.Height);
                g.DrawLine(element.ScaleBreakBorderColor,
                    rect.Right, rect.Y, rect.Right, rect.Bottom);
            }
            else if (element.ScaleBreakStyle == ScaleBreakStyle.Waved)
            {
                // Waved: both edges get a point every 50 pixels down the band, pushed alternately
                // 4 pixels left and right. Both sides get the same shift at each step, so the band
                // keeps its width. Example: Y 0 and Bottom 120 give left points (X,0), (X-4,50),
                // (X,120); y=100 is not added because it is not below 120-25.
                List<PointF> leftPoints = new List<PointF>();
                List<PointF> rightPoints = new List<PointF>();

                leftPoints.Add(new PointF(rect.X, rect.Y));
                rightPoints.Add(new PointF(rect.Right, rect.Y));

                float horizontalShift = -4.0f;
                float verticalStep = 50.0f;
                // The loop condition keeps every interior point more than half a step above the
                // bottom corner point.
                for (float y = rect.Y + verticalStep;
                    y < rect.Bottom - verticalStep / 2;
                    y += verticalStep)
                {
                    leftPoints.Add(new PointF(rect.X + horizontalShift, y));
                    rightPoints.Add(new PointF(rect.Right + horizontalShift, y));
                    horizontalShift *= -1;
                }
                
                leftPoints.Add(new PointF(rect.X, rect.Bottom));
                rightPoints.Add(new PointF(rect.Right, rect.Bottom));
                // Reversing the right edge makes the outline run down the left side and back up
                // the right, so the two curves join into one closed figure for the fill.
                rightPoints.Reverse();

                GraphicsPath path = new GraphicsPath();
                path.AddCurve(leftPoints.ToArray());
                path.AddCurve(rightPoints.ToArray());
                path.CloseFigure();

                using (SolidBrush b = new SolidBrush(element.ScaleBreakBackColor))
                {
                    // The fill is painted with the current smoothing mode. Only the two edge
                    // curves below are antialiased, and the previous mode is restored after them.
                    surface.FillPath(b, path);
                }

                using (Pen p = new Pen(element.ScaleBreakBorderColor, 1))
                {
                    g.ChangeSmoothingMode(SmoothingMode.AntiAlias);
                    surface.DrawCurve(p, leftPoints.ToArray());
                    surface.DrawCurve(p, rightPoints.ToArray());
                    g.RestoreSmoothingMode();
                }
            }
            else if (element.ScaleBreakStyle == ScaleBreakStyle.Ragged)
            {
                // Ragged: the same layout with a point every 8 pixels shifted by 2, joined by
                // straight segments into a zigzag. Example: Y 0 and Bottom 20 give (X,0), (X-2,8),
                // (X,20).
                List<PointF> leftPoints = new List<PointF>();
                List<PointF> rightPoints = new List<PointF>();

                leftPoints.Add(new PointF(rect.X, rect.Y));
                rightPoints.Add(new PointF(rect.Right, rect.Y));

                float horizontalShift = -2.0f;
                float verticalStep = 8.0f;
                for (float y = rect.Y + verticalStep;
                    y < rect.Bottom - verticalStep / 2;
                    y += verticalStep)
                {
                    leftPoints.Add(new PointF(rect.X + horizontalShift, y));
                    rightPoints.Add(new PointF(rect.Right + horizontalShift, y));
                    horizontalShift *= -1;
                }

                leftPoints.Add(new PointF(rect.X, rect.Bottom));
                rightPoints.Add(new PointF(rect.Right, rect.Bottom));
                rightPoints.Reverse();

                GraphicsPath path = new GraphicsPath();
                path.AddLines(leftPoints.ToArray());
                path.AddLines(rightPoints.ToArray());
                path.CloseFigure();

                using (SolidBrush b = new SolidBrush(element.ScaleBreakBackColor))
                {
                    surface.FillPath(b, path);
                }

                using (Pen p = new Pen(element.ScaleBreakBorderColor, 1))
                {
                    g.ChangeSmoothingMode(SmoothingMode.AntiAlias);
                    surface.DrawLines(p, leftPoints.ToArray());
                    surface.DrawLines(p, rightPoints.ToArray());
                    g.RestoreSmoothingMode();
                }
            }
        }

        /// <summary>
        /// Horizontal counterpart of DrawVerticalScaleBreakLines. It has the same three styles,
        /// with the wave or zigzag running along the top and bottom edges and the shifts applied up
        /// and down.
        /// </summary>
        protected virtual void DrawHorizontalScaleBreakLines(RectangleF rect)
        {
            Graphics surface = this.Renderer.Surface as Graphics;
            RadGdiGraphics g = new RadGdiGraphics(surface);

            CartesianAxis element = this.Element as CartesianAxis;
            // Straight: a filled rectangle with border lines along the top and bottom edges only.
            if (element.ScaleBreakStyle == ScaleBreakStyle.Straight)
            {
                g.FillRectangle(rect, element.ScaleBreakBackColor);
                g.DrawLine(element.ScaleBreakBorderColor,
                    rect.X, rect.Y, rect.X + rect.Width, rect.Y);
                g.DrawLine(element.ScaleBreakBorderColor,
                    rect.X, rect.Bottom, rect.X + rect.Width, rect.Bottom);
            }
            else if (element.ScaleBreakStyle == ScaleBreakStyle.Waved)
            {
                List<PointF> topPoints = new List<PointF>();
                List<PointF> bottomPoints = new List<PointF>();

                topPoints.Add(new PointF(rect.X, rect.Y));
                bottomPoints.Add(new PointF(rect.X, rect.Bottom));

                // Waved uses 50-pixel steps with alternating 4-pixel vertical shifts; Ragged below
                // uses 8-pixel steps and 2-pixel shifts. The bottom points are reversed so the
                // outline closes into one fill region.
                float verticalShift = -4.0f;
                float horizontalStep = 50.0f;
                for (float x = rect.X + horizontalStep;
                    x < rect.Right - horizontalStep / 2;
                    x += horizontalStep)
                {
                    topPoints.Add(new PointF(x, rect.Y + verticalShift));
                    bottomPoints.Add(new PointF(x, rect.Bottom + verticalShift));
                    verticalShift *= -1;
                }

                topPoints.Add(new PointF(rect.Right, rect.Y));
                bottomPoints.Add(new PointF(rect.Right, rect.Bottom));
                bottomPoints.Reverse();

                GraphicsPath path = new GraphicsPath();
                path.AddCurve(topPoints.ToArray());
                path.AddCurve(bottomPoints.ToArray());
                path.CloseFigure();

                using (SolidBrush b = new SolidBrush(element.ScaleBreakBackColor))
                {
                    surface.FillPath(b, path);
                }

                using (Pen p = new Pen(element.ScaleBreakBorderColor, 1))
                {
                    g.ChangeSmoothingMode(SmoothingMode.AntiAlias);
                    surface.DrawCurve(p, topPoints.ToArray());
                    surface.DrawCurve(p, bottomPoints.ToArray());
                    g.RestoreSmoothingMode();
                }
            }
            else if (element.ScaleBreakStyle == ScaleBreakStyle.Ragged)
            {
                List<PointF> topPoints = new List<PointF>();
                List<PointF> bottomPoints = new List<PointF>();

                topPoints.Add(new PointF(rect.X, rect.Y));
                bottomPoints.Add(new PointF(rect.X, rect.Bottom));

                float verticalShift = -2.0f;
                float horizontalStep = 8.0f;
                for (float x = rect.X + horizontalStep;
                    x < rect.Right - horizontalStep / 2;
                    x += horizontalStep)
                {
                    topPoints.Add(new PointF(x, rect.Y + verticalShift));
                    bottomPoints.Add(new PointF(x, rect.Bottom + verticalShift));
                    verticalShift *= -1;
                }

                topPoints.Add(new PointF(rect.Right, rect.Y));
                bottomPoints.Add(new PointF(rect.Right, rect.Bottom));
                bottomPoints.Reverse();

                GraphicsPath path = new GraphicsPath();
                path.AddLines(topPoints.ToArray());
                path.AddLines(bottomPoints.ToArray());
                path.CloseFigure();

                using (SolidBrush b = new SolidBrush(element.ScaleBreakBackColor))
                {
                    surface.FillPath(b, path);
                }

                using (Pen p = new Pen(element.ScaleBreakBorderColor, 1))
                {
                    g.ChangeSmoothingMode(SmoothingMode.AntiAlias);
                    surface.DrawLines(p, topPoints.ToArray());
                    surface.DrawLines(p, bottomPoints.ToArray());
                    g.RestoreSmoothingMode();
                }
            }               
        }

        /// <summary>
        /// Shifts the base clip rectangle by the same viewport and axis offsets that the axis line
        /// and ticks use, so clipping stays aligned with what is drawn.
        /// </summary>
        protected override RectangleF GetClipRect()
        {
            RectangleF clipRect = base.GetClipRect();
            SizeF offset = ((CartesianRenderer)this.Renderer).GetAxisOffset((CartesianAxis)this.Element);
            clipRect.Offset(this.ViewportOffsetX + offset.Width,
                this.ViewportOffsetY + offset.Height);
            return clipRect;
        }
    }
}
