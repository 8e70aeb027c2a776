/*
 * Paints the polar grid inside the plot area in layers, and each layer has its own flag on the
 * grid element. The layers are pie-shaped sector fills, then ring fills between consecutive
 * circles, then spokes from the centre, then circle outlines. The model's polarLines give the
 * spoke end points and the sector count, and radialLines give the circle bounds. Fills are drawn
 * before lines, so lines appear on top. Draw returns without painting when IsElementValid fails or
 * the plot rectangle is empty.
 */
using Telerik.Charting;
using Telerik.WinControls.Paint;
using System.Drawing.Drawing2D;
using System.Drawing;


namespace Telerik.WinControls.UI
{
    public class PolarGridDrawPart : DrawPart<PolarGrid>
    {
        public PolarGridDrawPart(PolarGrid grid, IChartRenderer renderer)
            :base(grid, renderer)
        {
        }

        public override void Draw()
        {
            // Validation checks the model, its layout size and the area's ShowGrid flag before any
            // graphics work is done.
            bool isValid = this.IsElementValid();
            if (!isValid)
            { 
                return;
            }

            PolarChartGridModel model = this.Element.Model;
            PolarRenderer renderer = (PolarRenderer)this.Renderer;
            System.Drawing.Graphics graphics = renderer.Graphics;
            RadGdiGraphics grp = new RadGdiGraphics(graphics);
            // Smoothing is switched through the RadGdiGraphics wrapper, while the drawing itself
            // goes directly to the underlying Graphics. The wrapper only restores the mode at the
            // end.
            grp.ChangeSmoothingMode(SmoothingMode.AntiAlias);

            // Every spoke starts at the centre of the plot area's layout slot.
            PointF center = new PointF(
                (float)model.chartArea.plotArea.layoutSlot.Center.X,
                (float)model.chartArea.plotArea.layoutSlot.Center.Y);
            RectangleF paintRect = ChartRenderer.ToRectangleF(
                model.chartArea.plotArea.layoutSlot);

            if (paintRect.IsEmpty)
            {
                return;
            }

            // There are two brush pairs. BackColor and AlternatingBackColor fill the sectors, and
            // BackColor2 and AlternatingBackColor2 fill the rings. The using blocks dispose all
            // four brushes.
            using (Brush lBrush = new SolidBrush(this.Element.BackColor))
            {
                using (Brush lAlternBrush = new SolidBrush(this.Element.AlternatingBackColor))
                {
                    using (Brush lBrush2 = new SolidBrush(this.Element.BackColor2))
                    {
                        using (Brush lAlternBrush2 = new SolidBrush(this.Element.AlternatingBackColor2))
                        {
                            float currentAngle = 0;
                            // The sectors split the full circle evenly. With 8 polar lines,
                            // sweepAngle is 45 and the sectors start at 0, 45, …, 315 degrees,
                            // which GDI+ measures clockwise from the positive x-axis.
                            float sweepAngle = 360f / model.polarLines.Count;

                            if (this.Element.DrawPolarFills)
                            {
                                for (int i = 0; i < model.polarLines.Count; i++)
                                {
                                    // With AlternatingPolarColor set, sectors 1, 3, 5, … use the
                                    // alternate brush and the even-numbered sectors use BackColor.
                                    if (this.Element.AlternatingPolarColor && i % 2 == 1)
                                    {
                                        graphics.FillPie(lAlternBrush,
                                            paintRect.X, paintRect.Y, paintRect.Width, paintRect.Height,
                                            currentAngle, sweepAngle);
                                    }
                                    else
                                    {
                                        graphics.FillPie(lBrush,
                                            paintRect.X, paintRect.Y, paintRect.Width, paintRect.Height,
                                            currentAngle, sweepAngle);
                                    }

                                    currentAngle += sweepAngle;
                                }
                            }

                            if (this.Element.DrawRadialFills)
                            {
                                // Ring i is the inside of radialLines[i + 1] with radialLines[i]
                                // cut out, so n circles give n - 1 rings. For example, 4 circles
                                // give rings 0, 1 and 2, and ring 1 takes the alternate brush when
                                // AlternatingRadialColor is set. A ring has area only when circle
                                // i + 1 encloses circle i.
                                for (int i = 0; i < model.radialLines.Count - 1; i++)
                                {
                                    GraphicsPath firstPath = new GraphicsPath();
                                    GraphicsPath secondPath = new GraphicsPath();
                                    firstPath.AddEllipse(ChartRenderer.ToRectangleF(model.radialLines[i + 1].Bounds));
                                    secondPath.AddEllipse(ChartRenderer.ToRectangleF(model.radialLines[i].Bounds));

                                    Region region = new Region(firstPath);
                                    region.Exclude(secondPath);

                                    if (this.Element.AlternatingRadialColor && i % 2 == 1)
                                    {
                                        graphics.FillRegion(lAlternBrush2, region);
                                    }
                                    else
                                    {
                                        graphics.FillRegion(lBrush2, region);
                                    }
                                }
                            }

                            // A single pen with ForeColor and BorderDashStyle strokes both the
                            // spokes and the circles.
                            using (Pen pen = new Pen(this.Element.ForeColor))
                            {
                                pen.DashStyle = this.Element.BorderDashStyle;
                                if (this.Element.DrawPolarStripes)
                                {
                                    foreach (RadPolarVector value in model.polarLines)
                                    {
                                        // Each polar vector's Point is the outer end of a spoke.
                                        graphics.DrawLine(pen, center, new PointF((float)value.Point.X, (float)value.Point.Y));
                                    }
                                }

                                if (this.Element.DrawRadialStripes)
                                {
                                    // Every circle is outlined, including the innermost one, which
                                    // the ring fills never cover.
                                    for (int i = 0; i < model.radialLines.Count; i++)
                                    {
                                        graphics.DrawEllipse(pen, ChartRenderer.ToRectangleF(
                                            model.radialLines[i].Bounds));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            grp.RestoreSmoothingMode();
        }

        /// <summary>
        /// The grid is drawn only when it has a model with a valid layout size and the owning area
        /// has ShowGrid set; then the base checks apply. View.Area is cast to PolarArea, so it must
        /// be a polar area.
        /// </summary>
        protected override bool IsElementValid()
        {
            if (this.Element.Model == null ||
                !this.Element.Model.layoutSlot.IsSizeValid() || 
                !((PolarArea)this.Element.View.Area).ShowGrid)
            {
                return false;
            }

            return base.IsElementValid();
        }
    }
}
