/*
 * Paints a radial-axis grid-line annotation as a single straight line from the model's center
 * point to its outer point. Only a border is drawn, using the element's border settings.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadialAxisGridLineAnnotationDrawPart : DrawPart<RadialAxisGridLineAnnotation>
    {
        public RadialAxisGridLineAnnotationDrawPart(RadialAxisGridLineAnnotation element, PolarRenderer renderer)
            : base(element, renderer)
        {
        }

        public override void Draw()
        {
            Graphics source = Renderer.Surface as Graphics;
            Telerik.WinControls.Paint.RadGdiGraphics graphics = new Telerik.WinControls.Paint.RadGdiGraphics(source);
            Telerik.Charting.RadialGridLineAnnotationModel model = Element.Model as Telerik.Charting.RadialGridLineAnnotationModel;

            var gp = new GraphicsPath();
            gp.AddLine(ChartRenderer.ToPoint(model.radialLine.Center), ChartRenderer.ToPoint(model.radialLine.Point));

            BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(Element, null);
            // A bare line has no interior, so only the border is painted. The model's layout slot
            // is passed as the bounds.
            borderPrimitive.PaintBorder(graphics, null, gp, ChartRenderer.ToRectangleF(Element.Model.LayoutSlot));
        }
    }
}
