/*
 * Paints a polar-axis plot band as the ring between two circles taken from the model. The
 * element's fill is drawn first and its border second.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class PolarAxisPlotBandAnnotationDrawPart : DrawPart<PolarAxisPlotBandAnnotation>
    {
        public PolarAxisPlotBandAnnotationDrawPart(PolarAxisPlotBandAnnotation element, PolarRenderer renderer)
            : base(element, renderer)
        {
        }

        public override void Draw()
        {
            Graphics source = Renderer.Surface as Graphics;
            Telerik.WinControls.Paint.RadGdiGraphics graphics = new Telerik.WinControls.Paint.RadGdiGraphics(source);
            Telerik.Charting.PolarPlotBandAnnotationModel model = Element.Model as Telerik.Charting.PolarPlotBandAnnotationModel;

            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddEllipse(ChartRenderer.ToRectangleF(model.circle1.Bounds));
            // Both ellipses go into one path, and the path's default alternate fill mode leaves
            // any overlap unfilled. When one circle lies inside the other, only the band between
            // them is painted.
            graphicsPath.AddEllipse(ChartRenderer.ToRectangleF(model.circle2.Bounds));
            RectangleF boundingRect = ChartRenderer.ToRectangleF(model.LayoutSlot);

            // The layout slot, not the path, serves as the bounds rectangle for both primitives.
            FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(Element, null);
            fillPrimitive.PaintFill(graphics, graphicsPath, boundingRect);

            // The border is painted after the fill so that it stays on top.
            BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(Element, null);
            borderPrimitive.PaintBorder(graphics, null, graphicsPath, boundingRect);
        }
    }
}
