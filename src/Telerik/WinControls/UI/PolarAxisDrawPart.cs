/*
 * Draws a polar axis as a straight line from its first tick's position to its last, then draws
 * each visible tick as a short stroke perpendicular to that line. Both overrides read tick
 * positions from the layout slots in the axis model, and both return early when the axis has no
 * ticks. A tick's direction comes from the vector that points from the tick toward the first tick.
 * The tick lying on the first tick uses the last tick instead, with its direction flipped so that
 * it stays on the same side.
 */
using System;
using Telerik.Charting;
using System.Drawing.Drawing2D;
using System.Drawing;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;


namespace Telerik.WinControls.UI
{
    public class PolarAxisDrawPart : AxisDrawPart
    {
        public PolarAxisDrawPart(PolarAxis axis, IChartRenderer renderer)
            :base(axis, renderer)
        {
        }

        protected override void DrawAxis()
        {
            PolarRenderer renderer = (PolarRenderer)this.Renderer;
            RadGdiGraphics grp = new RadGdiGraphics(renderer.Graphics);
            // The plot area's layout slot is used as the bounds rectangle for the border painter,
            // not the axis line's own extent.
            RectangleF paintRect = ChartRenderer.ToRectangleF(this.Element.Model.chartArea.plotArea.layoutSlot);

            PolarAxis axis = this.Element as PolarAxis;
            // Ticks[0] and Ticks[Count - 1] below need at least one tick. With a single tick,
            // first and last are the same and the axis line has zero length.
            if (axis.Model.Ticks.Count == 0)
            {
                return;
            }

            RadRect firstSlot = axis.Model.Ticks[0].LayoutSlot;
            RadPoint firstLocation = firstSlot.Location;
            RadRect lastSlot = axis.Model.Ticks[axis.Model.Ticks.Count - 1].LayoutSlot;
            RadPoint lastLocation = lastSlot.Location;

            GraphicsPath path = new GraphicsPath();
            path.AddLine((float)firstLocation.X, (float)firstLocation.Y, (float)lastLocation.X, (float)lastLocation.Y);

            // HighSpeed smoothing suits a straight line. RestoreSmoothingMode puts back the
            // previous mode so that later draw parts are not affected.
            grp.ChangeSmoothingMode(SmoothingMode.HighSpeed);
            // The border painter strokes the path with the axis element's own border settings.
            BorderPrimitiveImpl border = new BorderPrimitiveImpl(this.Element, null);
            border.PaintBorder(grp, null, path, paintRect);
            grp.RestoreSmoothingMode();
        }

        protected override void DrawTicks()
        {
            PolarRenderer renderer = (PolarRenderer)this.Renderer;
            RadGdiGraphics grp = new RadGdiGraphics(renderer.Graphics);

            PolarAxis axis = this.Element as PolarAxis;
            if (axis.Model.Ticks.Count == 0)
            {
                return;
            }

            RadRect firstSlot = axis.Model.Ticks[0].LayoutSlot;
            RadPoint firstLocation = firstSlot.Location;
            RadRect lastSlot = axis.Model.Ticks[axis.Model.Ticks.Count - 1].LayoutSlot;
            RadPoint lastLocation = lastSlot.Location;

            foreach (AxisTickModel tick in this.Element.Model.Ticks)
            {
                if (tick.isVisible)
                {
                    RadRect slot = tick.layoutSlot;

                    float dirMod = 1f;
                    float x0 = (float)firstLocation.X;
                    float y0 = (float)firstLocation.Y;
                    float x1 = (float)slot.X;
                    float y1 = (float)slot.Y;
                    // A tick within 1 unit of the first tick on both X and Y is treated as the
                    // first tick, because its vector to the first tick would be about zero. For
                    // example, first (100, 50) and tick (100.5, 50) switch the reference to the
                    // last tick and set dirMod to -1.
                    if (Math.Abs(x0 - x1) <= 1 && Math.Abs(y0 - y1) <= 1)
                    {
                        x0 = (float)lastLocation.X;
                        y0 = (float)lastLocation.Y;
                        dirMod = -1f;
                    }

                    // Unit vector from this tick toward the reference tick, along the axis line.
                    float vectorX = x0 - x1;
                    float vectorY = y0 - y1;
                    float vectorLength = (float)Math.Sqrt(vectorX * vectorX + vectorY * vectorY);
                    vectorX /= vectorLength;
                    vectorY /= vectorLength;

                    // Rotating the unit vector (vx, vy) by a quarter turn gives (vy, -vx), which
                    // is then scaled by TickLength. For a tick at (0, 0) with its reference at
                    // (10, 0), the unit vector is (1, 0) and the end is (0, -TickLength). dirMod
                    // undoes the reversal caused by using the last tick as the reference.
                    float point2X = x1 + (float)this.Element.TickLength * vectorY * dirMod;
                    float point2Y = y1 - (float)this.Element.TickLength * vectorX * dirMod;

                    GraphicsPath path = new GraphicsPath();
                    path.AddLine(x1, y1, point2X, point2Y);
                    // Ticks use the axis BorderColor at TickWidth, with the pen centred on the
                    // segment.
                    grp.DrawPath(path, this.Element.BorderColor, PenAlignment.Center, this.Element.TickWidth);
                }
            }
        }
    }
}
