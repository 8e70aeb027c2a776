/*
 * Paints the background of a Cartesian chart grid: alternating fills for vertical and horizontal
 * stripes, then grid lines over them in the grid's fore colour and dash style. Stripe and line
 * geometry comes from the grid model, shifted by the viewport offsets. A clip band built from the
 * first stripe in each direction limits both the fills and the lines. Fills go first and lines
 * last, so the lines stay on top, and horizontal fills are painted after vertical ones and cover
 * them where they overlap.
 */
using System.Linq;
using Telerik.Charting;
using T=Telerik.Charting;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    public class CartesianGridDrawPart : DrawPart<CartesianGrid>
    {
        public CartesianGridDrawPart(CartesianGrid grid, IChartRenderer renderer)
            : base(grid, renderer)
        {
        }

        public override void Draw()
        {
            if (!this.IsElementValid())
            {
                return;
            }

            CartesianChartGridModel model = this.Element.Model;
            CartesianRenderer renderer = (CartesianRenderer)this.Renderer;
            Graphics g = renderer.Graphics;

            // The clip spans the first y stripe horizontally, inset one pixel on each side, and
            // the first x stripe vertically. It is built only when both stripe lists are
            // non-empty; otherwise it stays Empty and the fills are not intersected.
            RectangleF backFillClip = RectangleF.Empty;
            if (model.xStripes.Count > 0 && model.yStripes.Count > 0)
            {
                backFillClip.X = (float)(model.yStripes[0].FillRect.X + this.ViewportOffsetX) + 1;
                backFillClip.Y = (float)(model.xStripes[0].FillRect.Y + this.ViewportOffsetY);
                backFillClip.Width = (float)model.yStripes[0].FillRect.Width - 2;
                backFillClip.Height = (float)model.xStripes[0].FillRect.Height;
            }

            using (Brush fillBrush = new SolidBrush(this.Element.BackColor))
            using (Brush altFillBrush = new SolidBrush(this.Element.AlternatingBackColor))
            using (Brush fillBrush2 = new SolidBrush(this.Element.BackColor2))
            using (Brush altFillBrush2 = new SolidBrush(this.Element.AlternatingBackColor2))
            {
                if (this.Element.DrawVerticalFills)
                {
                    // Stripes are walked from last to first, and the last stripe gets one extra
                    // pixel of width after clipping.
                    for (int i = model.xStripes.Count - 1; i >= 0; i--)
                    {
                        RectangleF tickRectangle = ChartRenderer.ToRectangleF(model.xStripes[i].FillRect);
                        tickRectangle.Offset(this.ViewportOffsetX, this.ViewportOffsetY);
                        if (backFillClip != RectangleF.Empty)
                        {
                            tickRectangle = RectangleF.Intersect(backFillClip, tickRectangle);
                        }

                        if (i == model.xStripes.Count - 1)
                        {
                            tickRectangle.Width += 1;
                        }

                        // A stripe with an odd StripeVirtualIndex takes the alternating brush only
                        // when AlternatingVerticalColor is on; every other stripe takes BackColor.
                        if (this.Element.AlternatingVerticalColor && model.xStripes[i].StripeVirtualIndex % 2 == 1)
                        {
                            g.FillRectangle(altFillBrush, tickRectangle);
                        }
                        else
                        {
                            g.FillRectangle(fillBrush, tickRectangle);
                        }
                    }
                }

                if (this.Element.DrawHorizontalFills)
                {
                    for (int i = model.yStripes.Count - 1; i >= 0; i--)
                    {
                        RectangleF tickRectangle = ChartRenderer.ToRectangleF(model.yStripes[i].FillRect);
                        // Horizontal stripes are shifted one pixel further down than vertical ones
                        // and use the BackColor2 pair of colours.
                        tickRectangle.Offset(this.ViewportOffsetX, this.ViewportOffsetY + 1);
                        if (backFillClip != RectangleF.Empty)
                        {
                            tickRectangle = RectangleF.Intersect(backFillClip, tickRectangle);
                        }

                        if (this.Element.AlternatingHorizontalColor && model.yStripes[i].StripeVirtualIndex % 2 == 1)
                        {
                            g.FillRectangle(altFillBrush2, tickRectangle);
                        }
                        else
                        {
                            g.FillRectangle(fillBrush2, tickRectangle);
                        }
                    }
                }

                using (Pen p = new Pen(this.Element.ForeColor, 1))
                {
                    p.DashStyle = this.Element.BorderDashStyle;

                    if (this.Element.DrawVerticalStripes)
                    {
                        // Each model line yields up to two vertical segments, one at Point1's X
                        // and one at Point2's X, both spanning Point1.Y to Point2.Y. Each segment
                        // is drawn only if its X lies inside the clip band, edges included. The
                        // first line handled, which is the last in the list, draws its start
                        // segment one pixel to the right. The second segment is skipped when the
                        // index equals the last xStripes index, and its one-pixel offset applies
                        // only the first time it is drawn.
                        int startOffset = 1;
                        int endOffset = 1;
                        for (int i = model.xLines.Count - 1; i >= 0; i--)
                        {
                            PointF startPoint = new PointF(
                                (float)model.xLines[i].Point1.X + this.ViewportOffsetX,
                                (float)model.xLines[i].Point1.Y + this.ViewportOffsetY);

                            PointF endPoint = new PointF(
                                (float)model.xLines[i].Point2.X + this.ViewportOffsetX,
                                (float)model.xLines[i].Point2.Y + this.ViewportOffsetY);

                            if (startPoint.X >= backFillClip.X && startPoint.X <= backFillClip.Right)
                            {
                                g.DrawLine(p, startPoint.X + startOffset, startPoint.Y,
                                    startPoint.X  + startOffset, endPoint.Y);
                            }
                            
                            if (i != model.xStripes.Count - 1)
                            {
                                if (endPoint.X >= backFillClip.X && endPoint.X <= backFillClip.Right)
                                {
                                    g.DrawLine(p, endPoint.X + endOffset, startPoint.Y,
                                    endPoint.X + endOffset, endPoint.Y);
                                }

                                endOffset = 0;
                            }

                            startOffset = 0;
                        }
                    }
                    if (this.Element.DrawHorizontalStripes)
                    {
                        // Each horizontal model line yields segments at Point1.Y and at Point2.Y,
                        // spanning Point1.X to Point2.X. A segment is drawn when its Y falls in
                        // the clip band, with the bottom edge excluded. The first line handled is
                        // drawn as is, and every later one is drawn one pixel lower.
                        int verticalOffset = 0;
                        for (int i = model.yLines.Count - 1; i >= 0; i--)
                        {
                            PointF startPoint = new PointF(
                                (float)model.yLines[i].Point1.X + this.ViewportOffsetX,
                                (float)model.yLines[i].Point1.Y + this.ViewportOffsetY);

                            PointF endPoint = new PointF(
                                (float)model.yLines[i].Point2.X + this.ViewportOffsetX,
                                (float)model.yLines[i].Point2.Y + this.ViewportOffsetY);

                            if (startPoint.Y >= backFillClip.Y && startPoint.Y < backFillClip.Bottom)
                            {
                                g.DrawLine(p, startPoint.X, startPoint.Y + verticalOffset,
                                    endPoint.X, startPoint.Y + verticalOffset);
                            }

                            if (endPoint.Y >= backFillClip.Y && endPoint.Y < backFillClip.Bottom)
                            {
                                g.DrawLine(p, startPoint.X, endPoint.Y + verticalOffset,
                                    endPoint.X, endPoint.Y + verticalOffset);
                            }

                            verticalOffset = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The grid is drawn only when it has a model, its layout slot has a valid size and the
        /// owning area, cast to CartesianArea, has ShowGrid on; the base checks run last.
        /// </summary>
        protected override bool IsElementValid()
        {
            if (this.Element.Model == null || 
                !this.Element.Model.layoutSlot.IsSizeValid() ||
                !((CartesianArea)this.Element.View.Area).ShowGrid)
            {
                return false;
            }

            return base.IsElementValid();
        }
    }
}
