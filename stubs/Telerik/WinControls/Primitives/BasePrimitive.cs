// Part of the stand-in for the UI library: the base of the primitives (fill, border, text, image) that paint one part of an element and take no mouse input.
using System.Drawing;

namespace Telerik.WinControls.Primitives
{
    public class BasePrimitive : VisualElement, IPrimitiveElement
    {
        public static readonly RadProperty ShapeProperty = RadProperty.Register("Shape", typeof(ElementShape), typeof(BasePrimitive), new RadElementPropertyMetadata(null, ElementPropertyOptions.AffectsDisplay));

        // A shape drawn behind the primitive; the stand-in keeps it only.
        public ElementShape BackgroundShape { get; set; }

        public BasePrimitive()
        {
            this.ShouldHandleMouseInput = false;
        }

        public ElementShape Shape
        {
            get { return (ElementShape)this.GetValue(ShapeProperty); }
            set { this.SetValue(ShapeProperty, value); }
        }

        /// <summary>The primitive's own shape, else the nearest parent's that has one.</summary>
        public virtual ElementShape GetCurrentShape()
        {
            if (this.Shape != null)
            {
                return this.Shape;
            }

            for (RadElement parent = this.Parent; parent != null; parent = parent.Parent)
            {
                IShapedElement shaped = parent as IShapedElement;
                if (shaped != null && shaped.Shape != null)
                {
                    return shaped.Shape;
                }
            }

            return null;
        }

        public virtual void PaintPrimitive(Paint.IGraphics graphics, float angle, SizeF scale)
        {
        }

        protected override void PaintElement(Paint.IGraphics graphics, float angle, SizeF scale)
        {
            this.PaintPrimitive(graphics, angle, scale);
        }
    }
}
