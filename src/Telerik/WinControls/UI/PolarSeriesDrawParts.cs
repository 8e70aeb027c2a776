/*
 * Draw parts for polar series. The base class strokes and fills a series path, using the path's
 * bounding box from the renderer as the paint rectangle. Point series place and hit test
 * rectangular markers, line series build a closed outline through the points, and area series add
 * a fill and an optional image clipped to that outline. Each subclass's DrawSeriesParts decides
 * which of line, area and markers are drawn. DrawLine, DrawArea and DrawAreaImage each call
 * GetLinePath again to get a fresh path.
 */
using System;
using Telerik.Charting;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    public class PolarChartSeriesDrawPart : ChartPointSeriesDrawPart
    {
        public PolarChartSeriesDrawPart(PolarSeries series, IChartRenderer renderer)
            :base(series, renderer)
        {
        }

        protected override void DrawLine()
        {
            // The border painter uses the series element's border settings, bounded by the path's
            // own bounding box.
            System.Drawing.Drawing2D.GraphicsPath path = this.GetLinePath();
            PolarRenderer renderer = (PolarRenderer)this.Renderer;
            RadGdiGraphics graphics = new RadGdiGraphics(renderer.Graphics);
            System.Drawing.RectangleF paintRectangle = renderer.GetPaintRectangle(path.PathPoints);
            BorderPrimitiveImpl border = new BorderPrimitiveImpl(this.Element, null);
            border.PaintBorder(graphics, null, path, paintRectangle);
        }

        /// <summary>
        /// Centres the marker on the slot location. A slot at (100, 60) with a 10×8 marker gives a
        /// top-left of (95, 56).
        /// </summary>
        protected override System.Drawing.PointF GetPointLocation(Telerik.Charting.RadRect pointSlot, System.Drawing.SizeF pointSize)
        {
            return new System.Drawing.PointF(
                (float)pointSlot.X - pointSize.Width / 2f,
                (float)pointSlot.Y - pointSize.Height / 2f);
        }

        protected override void DrawArea()
        {
            System.Drawing.Drawing2D.GraphicsPath path = this.GetLinePath();
            PolarRenderer renderer = (PolarRenderer)this.Renderer;
            System.Drawing.Graphics graphics = renderer.Graphics;
            RadGdiGraphics grp = new RadGdiGraphics(graphics);
            System.Drawing.RectangleF paintRectangle = renderer.GetPaintRectangle(path.PathPoints);

            // The fill uses the series element's fill settings over the path's bounding box.
            // DrawAreaImage then runs as a hook that does nothing here.
            FillPrimitiveImpl fill = new FillPrimitiveImpl(this.Element, null);
            fill.PaintFill(grp, path, paintRectangle);

            this.DrawAreaImage();
        }

        protected virtual void DrawAreaImage()
        { 
        
        }
    }

    public class PolarPointSeriesDrawPart : PolarChartSeriesDrawPart
    {
        public PolarPointSeriesDrawPart(PolarPointSeries series, IChartRenderer renderer)
            :base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            this.DrawPoints();
        }

        protected override System.Drawing.PointF[] GetPointsPositionsArray()
        {
            // There is one entry per data point, in DataPoints order, at the slot location itself
            // with no marker offset.
            System.Drawing.PointF[] result = new System.Drawing.PointF[this.Element.DataPoints.Count];
            for (int i = 0; i < this.Element.DataPoints.Count; i++)
            {
                RadRect slot = this.Element.DataPoints[i].LayoutSlot;
                RadPoint location = slot.Location;
                result[i].X = (float)location.X;
                result[i].Y = (float)location.Y;
            }
            return result;
        }

        public override Telerik.Charting.DataPoint HitTest(System.Drawing.Point location)
        {
            // A marker with zero width or height has no area to hit, so null is returned at once.
            if (this.Element.PointSize.Width == 0 || this.Element.PointSize.Height == 0)
            {
                return null;
            }
            for (int i = 0; i < this.Element.DataPoints.Count; ++i)
            {
                RadRect slot = this.Element.DataPoints[i].LayoutSlot;
                // The hit rectangle is centred on the slot location the same way GetPointLocation
                // places the marker. The first data point whose rectangle contains the location is
                // returned.
                float xAsLocation = (float)(slot.X - this.Element.PointSize.Width / 2);
                float yAsLocation = (float)(slot.Y - this.Element.PointSize.Height / 2);
                System.Drawing.RectangleF pointRect = new System.Drawing.RectangleF(xAsLocation, yAsLocation, this.Element.PointSize.Width, this.Element.PointSize.Height);
                if (pointRect.Contains(location.X, location.Y))
                {
                    return this.Element.DataPoints[i];
                }
            }
            return null;
        }
    }

    public class PolarLineSeriesDrawPart : PolarPointSeriesDrawPart
    {
        public PolarLineSeriesDrawPart(PolarLineSeries series, IChartRenderer renderer)
            :base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            System.Drawing.PointF[] pointLocations = this.GetPointsPositionsArray();
            // A line needs at least two points, but the markers are drawn in every case.
            if (pointLocations.Length > 1)
            {
                this.DrawLine();
            }
            this.DrawPoints();
        }

        protected override System.Drawing.Drawing2D.GraphicsPath GetLinePath()
        {
            System.Drawing.PointF[] pointLocations = this.GetPointsPositionsArray();
            System.Drawing.Drawing2D.GraphicsPath result = new System.Drawing.Drawing2D.GraphicsPath();
            // Two points give a single segment and one point gives an empty path. More points give
            // a closed outline, with the last point joined back to the first, either as a spline
            // at SplineTension or as a polygon.
            if (pointLocations.Length == 2)
            {
                result.AddLine(pointLocations[0], pointLocations[1]);
            }
            else if (pointLocations.Length != 1)
            {
                // Spline is honoured only when the element is a PolarLineSeries; otherwise
                // straight polygon edges are used.
                if (this.Element is PolarLineSeries && ((PolarLineSeries)this.Element).Spline)
                {
                    result.AddClosedCurve(pointLocations, ((PolarLineSeries)this.Element).SplineTension);
                }
                else
                {
                    result.AddPolygon(pointLocations);
                }
            }
            return result;
        }
    }

    public class PolarAreaSeriesDrawPart : PolarLineSeriesDrawPart
    {
        public PolarAreaSeriesDrawPart(PolarAreaSeries series, IChartRenderer renderer)
            :base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            System.Drawing.PointF[] pointLocations = this.GetPointsPositionsArray();
            // With two or more points the outline is stroked first and then filled, and the
            // markers are drawn last in every case.
            if (pointLocations.Length > 1)
            {
                this.DrawLine();
                this.DrawArea();
            }
            this.DrawPoints();
        }

        protected override void DrawAreaImage()
        {
            PolarAreaSeries area = this.Element as PolarAreaSeries;
            // The image is drawn only for a PolarAreaSeries that has an Image set.
            if (area != null && area.Image != null)
            {
                PolarRenderer renderer = (PolarRenderer)this.Renderer;
                System.Drawing.Graphics graphics = renderer.Graphics;
                RadGdiGraphics grp = new RadGdiGraphics(graphics);
                System.Drawing.Drawing2D.GraphicsPath path = this.GetLinePath();
                System.Drawing.RectangleF paintRectangle = renderer.GetPaintRectangle(path.PathPoints);
               
                // SetClip replaces the current clip with the series outline, so the image only
                // shows inside the area.
                graphics.SetClip(path);

                ImagePrimitiveImpl primitive = new ImagePrimitiveImpl(area);
                // The image is laid out in the outline's bounding box using the series' layout,
                // alignment and opacity.
                primitive.PaintImage(grp, area.Image, paintRectangle, 
                    area.ImageLayout, area.ImageAlignment, area.ImageOpacity, false);

                // ResetClip clears all clipping on the graphics, not just the outline set above.
                graphics.ResetClip();
            }
        }
    }
}
