/*
 * Draws pie series labels either along radial angles or through the base label drawing, depending
 * on the series' LabelMode. In Radial mode each point's first label is drawn on a surface
 * translated and rotated to the slice's middle angle. Otherwise the base drawing is used, with
 * connecting lines that start on the slice's outer arc at its middle angle and, when the geometry
 * allows, bend at the label's height so a radial segment is followed by a horizontal one.
 */
using System;
using System.Linq;
using Telerik.WinControls.Paint;
using System.Drawing;
using Telerik.Charting;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class PieLabelElementDrawPart : LabelElementDrawPart
    {
        public PieLabelElementDrawPart(PieSeries element, IChartRenderer renderer)
            : base(element, renderer)
        {
        }

        public override void Draw()
        {
            if (!this.Element.ShowLabels)
            {
                return;
            }
            if (((PieSeries)this.Element).LabelMode == PieLabelModes.Radial)
            {
                this.DrawRadialLabels();
            }
            else
            {
                base.Draw();
            }
        }

        protected virtual void DrawRadialLabels()
        {
            Graphics surface = this.Renderer.Surface as Graphics;
            Telerik.WinControls.Paint.RadGdiGraphics graphics = new Telerik.WinControls.Paint.RadGdiGraphics(surface);

            foreach (DataPointElement point in this.Element.Children)
            {
                // Points without children are skipped; only the first child is read as the label,
                // and the text uses the series' font and fore color.
                if (point.Children.Count == 0)
                    continue;
                LabelElement label = point.Children[0] as LabelElement;
                string text = label.Text;

                Telerik.Charting.RadRect layoutRect = label.GetLayoutSlot();
                RectangleF drawRect = ChartRenderer.ToRectangleF(layoutRect);
                float x = (float)layoutRect.Center.X;
                float y = drawRect.Y + drawRect.Height / 2;

                float angle = this.GetNormalizedAngle(label);
                // The translation comes from AxisElementDrawPart offsets for the angle and the
                // label center; the surface is then rotated by the same angle and reset after each
                // label so transforms don't pile up.
                double hOffset = AxisElementDrawPart.GetHorizontalOffset(angle, x, y);
                double vOffset = AxisElementDrawPart.GetVerticalOffset(angle, x, y, hOffset);
                using (Brush brush = new SolidBrush(this.Element.ForeColor))
                {
                    surface.TranslateTransform((float)hOffset, (float)vOffset);
                    surface.RotateTransform(angle);
                    FillPrimitiveImpl fill = new FillPrimitiveImpl(label, null);
                    fill.PaintFill(graphics, 0, System.Drawing.Size.Empty, drawRect);
                    BorderPrimitiveImpl border = new BorderPrimitiveImpl(label, null);
                    border.PaintBorder(graphics, 0, System.Drawing.Size.Empty, drawRect);
                    surface.DrawString(text, this.Element.Font, brush, drawRect);
                    surface.ResetTransform();
                }
            }
        }

        private float GetNormalizedAngle(LabelElement labelElement)
        {
            PieDataPoint point = labelElement.DataPoint as PieDataPoint;
            // The slice's middle angle, reduced modulo 360: a start of 300 with a sweep of 120
            // gives 360, which becomes 0.
            float meanAngle = (float)(point.StartAngle + point.SweepAngle / 2);
            meanAngle = meanAngle % 360;
            return meanAngle;
        }

        protected override void DrawConnectingLine(Telerik.WinControls.Paint.RadGdiGraphics graphics, LabelElement label, DataPointElement point, bool isSmartLabel)
        {
            graphics.ChangeSmoothingMode(System.Drawing.Drawing2D.SmoothingMode.AntiAlias);
            PointF centerCoords = new PointF((float)this.Element.View.Viewport.Center.X, (float)this.Element.View.Viewport.Center.Y);
            PointF start = this.GetLineStart(label, point, isSmartLabel);
            PointF end = this.GetLineEnd(label, point, isSmartLabel);
            // a, b and c describe the line through the pie center and the start point as a*x + b*y
            // = c; the horizontal line through the end is y = end.Y, so D equals a and is zero
            // only when the start lies level with the center.
            float a = start.Y - centerCoords.Y;
            float b = centerCoords.X - start.X;
            float c = a * centerCoords.X + b * centerCoords.Y;
            float horLa = 0, horLb = 1, horLc = end.Y;
            float D = a * horLb - horLa * b;
            Color linesColor = ((ChartSeries)point.Parent).LinesToLabelsColor;
            if (((ChartSeries)point.Parent).SyncLinesToLabelsColor)
                linesColor = point.BackColor;
            if (D != 0)
            {
                PointF intersectionPoint = new PointF();
                intersectionPoint.X = (horLb * c - b * horLc) / D;
                intersectionPoint.Y = (a * horLc - horLa * c) / D;
                // The bend is used only when its X lies between start and end and it lies beyond
                // the start on the start's side of the center. Example: center (100, 100), start
                // (100, 50) and end (150, 30) give a = -50, b = 0, c = -5000 and a bend at (100,
                // 30), so the line goes up to (100, 30) and then right to (150, 30).
                if (((intersectionPoint.X <= start.X && intersectionPoint.X >= end.X) || (intersectionPoint.X >= start.X && intersectionPoint.X <= end.X)) && (((intersectionPoint.Y <= centerCoords.Y) && (intersectionPoint.Y <= start.Y)) || ((intersectionPoint.Y > centerCoords.Y) && (intersectionPoint.Y >= start.Y))))
                {
                    graphics.DrawLine(linesColor, start.X, start.Y, intersectionPoint.X, intersectionPoint.Y);
                    graphics.DrawLine(linesColor, end.X, end.Y, intersectionPoint.X, intersectionPoint.Y);
                }
                else
                {
                    // When the bend is out of range, one straight segment is drawn.
                    graphics.DrawLine(linesColor, start.X, start.Y, end.X, end.Y);
                }
            }
            else
            {
                graphics.DrawLine(linesColor, start.X, start.Y, end.X, end.Y);
            }
            graphics.RestoreSmoothingMode();
        }

        protected override PointF GetLineStart(LabelElement label, DataPointElement point, bool isSmartLabel)
        {
            PointF linePos = Point.Empty;
            // The start lies on the arc at half of the pie diameter scaled by the point's
            // RadiusAspectRatio, around the plot area's center: a 400 by 300 slot with
            // RadiusFactor 0.8 gives a diameter of 240, and with aspect ratio 1 a start 120 from
            // the center.
            float diameter = this.CalculateDiameter();
            diameter = diameter * ((PiePointElement)point).RadiusAspectRatio;
            float angle = this.GetNormalizedAngle(label);
            Telerik.Charting.RadPoint p = Telerik.Charting.RadMath.GetArcPoint(angle, this.Element.Model.chartArea.plotArea.layoutSlot.Center, diameter / 2);
            linePos.X = (float)p.X;
            linePos.Y = (float)p.Y;
            return linePos;
        }

        private float CalculateDiameter()
        {
            // The model is cast to PieSeriesModel, so the series must carry one.
            var model = this.Element.Model as Telerik.Charting.PieSeriesModel;
            // calculate diameter according to layout slot 
            double minimum = Math.Min((float)model.LayoutSlot.Width, (float)model.LayoutSlot.Height);
            double diameter = minimum * ((PieSeries)this.Element).RadiusFactor;
            return (float)diameter;
        }
    }
}
