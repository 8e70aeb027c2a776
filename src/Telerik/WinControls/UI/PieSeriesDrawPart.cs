/*
 * Paints the slices of a pie series and records each slice's path by data point. DrawSeriesParts
 * sizes the pie from the model's layout slot and RadiusFactor. For each data point it then builds
 * a pie-shaped GraphicsPath inside a square centred in that slot, stores it in PointPaths, sets
 * the element's gradient angle and paints fill and border. Slices whose OffsetFromCenter is above
 * zero are pushed outward along their middle angle.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Telerik.WinControls.Paint;
    using Telerik.WinControls.Primitives;
    using Telerik.Charting;

    /// <summary>
    /// Draws the segments of a <see cref="PieSeries"/>.
    /// </summary>
    public class PieSeriesDrawPart : ChartSeriesDrawPart
    {
        /// <summary>
        /// Holds the latest path per data point; UpdatePointPaths replaces entries on each draw, so
        /// only the current path is kept.
        /// </summary>
        private Dictionary<PieDataPoint, GraphicsPath> pointPaths;

        /// <summary>
        /// Initializes a new instance of the <see cref="PieSeriesDrawPart"/> class.
        /// </summary>
        /// <param name="series">The series.</param>
        /// <param name="renderer">The renderer.</param>
        public PieSeriesDrawPart(PieSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
            this.pointPaths = new Dictionary<PieDataPoint, GraphicsPath>();
        }

        /// <summary>
        /// Draws the series parts.
        /// </summary>
        public override void DrawSeriesParts()
        {
            PieSeriesModel model = this.Element.Model as PieSeriesModel;
            float diameter = this.CalculateDiameter();
            // A zero or negative diameter, such as one from an empty layout slot, paints nothing.
            if (diameter <= 0)
            {
                return;
            }

            this.DrawPieSegments(model, diameter);
        }

        /// <summary>
        /// Gets the point paths.
        /// </summary>
        /// <value>The point paths.</value>
        public Dictionary<PieDataPoint, GraphicsPath> PointPaths
        {
            get { return pointPaths; }
        }
        
        /// <summary>
        /// Updates the point paths.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="path">The path.</param>
        protected void UpdatePointPaths(PieDataPoint point, GraphicsPath path)
        {
            if (this.pointPaths.ContainsKey(point))
            {
                // Removing the old entry first lets Add succeed for a point that is already
                // present, which would otherwise throw for a duplicate key.
                this.pointPaths.Remove(point);
            }

            this.pointPaths.Add(point, path);
        }

        private float CalculateDiameter()
        {
            PieSeriesModel model = this.Element.Model as PieSeriesModel;
            // Takes the shorter side of the layout slot scaled by RadiusFactor: a 200x150 slot
            // with factor 0.8 gives 120.
            double diameter = Math.Min((float)model.LayoutSlot.Width, (float)model.LayoutSlot.Height) * ((PieSeries)this.Element).RadiusFactor;

            return (float)diameter;
        }

        private PointF GetOffset(double angle, double radius)
        {
            // Converts the angle from degrees and returns a polar offset. Because GDI+ y grows
            // downward, positive angles turn clockwise on screen, matching AddPie. Angle 90 with
            // radius 10 gives (0, 10), straight down.
            double radian = angle * Math.PI / 180;
            double x = Math.Cos(radian) * radius;
            double y = Math.Sin(radian) * radius;

            return new PointF((float)x, (float)y);
        }

        private void DrawPieSegments(PieSeriesModel model, float diameter)
        {
            Graphics graphics = ((PieRenderer)this.Renderer).Graphics;
            RadGdiGraphics radGdiGraphics = new RadGdiGraphics(graphics);

            for (int i = 0; i < model.DataPoints.Count; i++)
            {
                // Children are indexed by the data point index, so the element's children must
                // match model.DataPoints in order and count.
                PiePointElement element = (PiePointElement)this.Element.Children[i];
                PieDataPoint pieCharPoint = (PieDataPoint)element.DataPoint;
                var modelLayoutSlot = model.LayoutSlot;

                // Each slice can have its own radius through the element's RadiusAspectRatio; for
                // example, 120 * 0.5 gives a 60-pixel slice.
                float currentDiameter = diameter * element.RadiusAspectRatio;
                GraphicsPath path = ConstructGraphicsPath(pieCharPoint, modelLayoutSlot, currentDiameter);
                UpdatePointPaths(pieCharPoint, path);

                RectangleF rect = GetPieSectionRect(pieCharPoint, modelLayoutSlot, currentDiameter);

                // Points the gradient along the slice's middle angle: a start of 30 with a sweep
                // of 60 gives 60.
                element.GradientAngle = (float)(pieCharPoint.StartAngle + pieCharPoint.SweepAngle / 2);
                FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(element, null);
                fillPrimitive.PaintFill(radGdiGraphics, path, rect);

                BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(element, null);
                borderPrimitive.PaintBorder(radGdiGraphics, null, path, rect);
            }
        }

        /// <summary>
        /// Constructs the graphics path.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="modelLayoutSlot">The model layout slot.</param>
        /// <param name="diameter">The diameter.</param>
        /// <returns>The graphics path.</returns>
        protected virtual GraphicsPath ConstructGraphicsPath(PieDataPoint point, RadRect modelLayoutSlot, float diameter)
        {
            RectangleF pointRect = this.GetPieSectionRect(point, modelLayoutSlot, diameter);

            GraphicsPath path = new GraphicsPath();
            path.AddPie(pointRect.X, pointRect.Y, pointRect.Width, pointRect.Height, (float)point.StartAngle, (float)point.SweepAngle);
            
            return path;
        }

        /// <summary>
        /// Gets the line point with offset.
        /// </summary>
        /// <param name="rect">The rect.</param>
        /// <param name="angle">The angle.</param>
        /// <param name="diameter">The diameter.</param>
        protected PointF GetLinePointWithOffset(RectangleF rect, float angle, float diameter)
        {
            // Returns the point on a circle of the given diameter, centred on rect, at the given
            // angle.
            PointF endPoint = this.GetOffset(angle, diameter / 2);
            endPoint.X += rect.X + rect.Width / 2;
            endPoint.Y += rect.Y + rect.Height / 2;

            return endPoint;
        }

        /// <summary>
        /// Gets the pie section rect.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="modelLayoutSlot">The model layout slot.</param>
        /// <param name="diameter">The diameter.</param>
        protected RectangleF GetPieSectionRect(PieDataPoint point, RadRect modelLayoutSlot, float diameter)
        {
            // Centres a diameter-sized square in the slot: a slot at (0,0) sized 200x150 with
            // diameter 120 gives x = 40, y = 15. The side is at least 1 pixel even when the
            // diameter is smaller.
            float x = (float)(modelLayoutSlot.X + (modelLayoutSlot.Width - diameter) / 2);
            float y = (float)(modelLayoutSlot.Y + (modelLayoutSlot.Height - diameter) / 2);

            RectangleF pointRect = new RectangleF(x, y, Math.Max(diameter, 1.0f), Math.Max(diameter, 1.0f));

            if (point.OffsetFromCenter > 0)
            {
                // Shifts the square along the slice's middle angle by half the diameter times
                // OffsetFromCenter: diameter 120, offset 0.1 and middle angle 0 move it 6 pixels
                // right.
                PointF offset = GetOffset(point.startAngle + point.sweepAngle / 2, (diameter / 2) * point.OffsetFromCenter);
                pointRect.X += offset.X;
                pointRect.Y += offset.Y;
            }

            return pointRect;
        }
    }
}
