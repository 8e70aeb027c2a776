/*
 * Paints a radial-axis plot band as a pie slice between two angles from the model. The slice is
 * cut from the layout slot, and the element's fill is drawn first and its border second.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadialAxisPlotBandAnnotationDrawPart : DrawPart<RadialAxisPlotBandAnnotation>
    {
        public RadialAxisPlotBandAnnotationDrawPart(RadialAxisPlotBandAnnotation element, PolarRenderer renderer)
            : base(element, renderer)
        {
        }

        public override void Draw()
        {
            Graphics source = Renderer.Surface as Graphics;
            Telerik.WinControls.Paint.RadGdiGraphics graphics = new Telerik.WinControls.Paint.RadGdiGraphics(source);
            Telerik.Charting.RadialPlotBandAnnotationModel model = Element.Model as Telerik.Charting.RadialPlotBandAnnotationModel;

            GraphicsPath graphicsPath = new GraphicsPath();
            float startAngle = (float)model.polarVector2.Angle;
            float endAngle = (float)model.polarVector1.Angle;
            // If the end angle is smaller than the start, 360 is added so the sweep stays
            // positive. For example, a start of 350 and an end of 20 gives an end of 380 and a
            // sweep of 30.
            if (endAngle < startAngle)
            {
                endAngle += 360;
            }
            float sweepAngle = endAngle - startAngle;
            // The layout slot is treated as the bounding box of the full circle, so the pie spans
            // the whole slot. That slot, converted to integer coordinates here, is the same one
            // used as the primitives' bounds.
            graphicsPath.AddPie(ChartRenderer.ToRectangle(Element.Model.LayoutSlot), startAngle, sweepAngle);
            RectangleF boundingRect = ChartRenderer.ToRectangleF(model.LayoutSlot);

            FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(Element, null);
            fillPrimitive.PaintFill(graphics, graphicsPath, boundingRect);

            // The border is drawn after the fill, so both the radii and the arc outline stay on
            // top.
            BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(Element, null);
            borderPrimitive.PaintBorder(graphics, null, graphicsPath, boundingRect);
        }
    }
}
