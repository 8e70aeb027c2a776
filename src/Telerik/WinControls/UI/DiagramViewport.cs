/*
 * Lays out the viewport's children left to right in one row at their desired sizes, then, after
 * normal child painting, outlines each child's bounding rectangle in red.
 */
using System.Drawing;

namespace Telerik.WinControls.UI {
    public class DiagramViewport : RadCanvasViewport {
        protected override void PostPaintChildren(Telerik.WinControls.Paint.IGraphics graphics, Rectangle clipRectange, float angle, SizeF scale) {
            base.PostPaintChildren(graphics, clipRectange, angle, scale);

            // The cast requires a RadGdiGraphics; any other IGraphics implementation makes it
            // throw InvalidCastException.
            Graphics g = ((WinControls.Paint.RadGdiGraphics)(graphics)).Graphics;

            foreach (var child in this.Children) {
                g.DrawRectangle(Pens.Red, child.ControlBoundingRectangle);
            }
        }

        protected override SizeF ArrangeOverride(SizeF finalSize) {
            base.ArrangeOverride(finalSize);

            var x = 0f;
            foreach (var child in this.Children) {
                // Each child starts where the previous one ended: desired widths 40 and 60 place
                // the children at x 0 and x 40, both at y 0.
                child.Arrange(new RectangleF(x, 0f, child.DesiredSize.Width, child.DesiredSize.Height));
                x = x + child.DesiredSize.Width;
            }

            return finalSize;
        }

    }
}
