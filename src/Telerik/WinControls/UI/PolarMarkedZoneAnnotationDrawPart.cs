/*
 * Paints a polar marked zone as an annular sector, bounded by two circles and two angles from the
 * model. The element's fill is drawn first and its border second, and nothing is drawn unless both
 * circles have a valid size.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class PolarMarkedZoneAnnotationDrawPart : DrawPart<PolarMarkedZoneAnnotation>
    {
        public PolarMarkedZoneAnnotationDrawPart(PolarMarkedZoneAnnotation element, PolarRenderer renderer)
            : base(element, renderer)
        {
        }

        public override void Draw()
        {
            Graphics source = Renderer.Surface as Graphics;
            Telerik.WinControls.Paint.RadGdiGraphics graphics = new Telerik.WinControls.Paint.RadGdiGraphics(source);
            Telerik.Charting.PolarMarkedZoneAnnotationModel model = Element.Model as Telerik.Charting.PolarMarkedZoneAnnotationModel;

            GraphicsPath graphicsPath = new GraphicsPath();
            float startAngle = (float)model.polarVector2.Angle;
            float endAngle = (float)model.polarVector1.Angle;
            // Adding 360 keeps the sweep non-negative when the zone crosses 0°. For example, a
            // start of 300 and an end of 30 gives an end of 390 and a sweep of 90.
            if (endAngle < startAngle)
            {
                endAngle += 360;
            }
            float sweepAngle = endAngle - startAngle;

            RadRect boundingCircle1 = model.circle1.Bounds;
            RadRect boundingCircle2 = model.circle2.Bounds;
            // Without this check no path is built and nothing at all is painted.
            if (boundingCircle1.IsSizeValid() && boundingCircle2.IsSizeValid())
            {
                // The outer edge runs forward along circle1. These arcs use integer rectangles,
                // while the layout slot below uses a float rectangle.
                graphicsPath.AddArc(ChartRenderer.ToRectangle(boundingCircle1), startAngle, sweepAngle);
                // Circle2 is traversed backward from the end angle to the start angle. Closing the
                // figure then joins the two arcs with straight edges, which forms one closed
                // sector.
                graphicsPath.AddArc(ChartRenderer.ToRectangle(boundingCircle2), startAngle + sweepAngle, -sweepAngle);
                graphicsPath.CloseFigure();
                RectangleF boundingRect = ChartRenderer.ToRectangleF(model.LayoutSlot);

                FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(Element, null);
                fillPrimitive.PaintFill(graphics, graphicsPath, boundingRect);

                BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(Element, null);
                borderPrimitive.PaintBorder(graphics, null, graphicsPath, boundingRect);
            }
        }
    }
}
