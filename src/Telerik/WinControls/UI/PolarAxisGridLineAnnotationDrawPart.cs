/*
 * Paints a polar-axis grid-line annotation as a circle, drawing only a border and no fill. The
 * border comes from the element's own border settings.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class PolarAxisGridLineAnnotationDrawPart : DrawPart<PolarAxisGridLineAnnotation>
    {
        public PolarAxisGridLineAnnotationDrawPart(PolarAxisGridLineAnnotation element, PolarRenderer renderer)
            : base(element, renderer)
        {
        }

        public override void Draw()
        {
            Graphics source = Renderer.Surface as Graphics;
            // Drawing goes through a RadGdiGraphics wrapper around the renderer's surface
            // Graphics, which the border primitive requires.
            Telerik.WinControls.Paint.RadGdiGraphics graphics = new Telerik.WinControls.Paint.RadGdiGraphics(source);
            Telerik.Charting.PolarGridLineAnnotationModel model = Element.Model as Telerik.Charting.PolarGridLineAnnotationModel;

            RectangleF rectangle = ChartRenderer.ToRectangleF(model.polarLine.Bounds);
            GraphicsPath ellipsePath = new GraphicsPath();
            ellipsePath.AddEllipse(rectangle);

            // Only the border is painted, so the circle's interior stays transparent. The ellipse
            // rectangle also serves as the primitive's bounds.
            BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(Element, null);
            borderPrimitive.PaintBorder(graphics, null, ellipsePath, rectangle);
        }
    }
}
