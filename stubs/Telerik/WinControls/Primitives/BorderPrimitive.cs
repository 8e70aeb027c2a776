// Part of the stand-in for the UI library: a primitive that draws a border round its bounds (or its shape); ForeColor is the line colour.
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.Primitives
{
    /// <summary>
    /// Exposes border settings through the same property keys as LightVisualElement's border
    /// properties. For IBoxElement, SingleBorder uses Width on every side, so Width 2 gives an
    /// offset of (2, 2) and widths of 4. Any other box style uses the separate sides, so LeftWidth
    /// 1 and RightWidth 3 give a horizontal width of 4. Painting hands this primitive, as both
    /// border and shape source, to a new BorderPrimitiveImpl.
    /// </summary>
    public class BorderPrimitive : BasePrimitive, IBorderElement
    {
        public static readonly RadProperty WidthProperty = LightVisualElement.BorderWidthProperty;
        public static readonly RadProperty LeftWidthProperty = LightVisualElement.BorderLeftWidthProperty;
        public static readonly RadProperty TopWidthProperty = LightVisualElement.BorderTopWidthProperty;
        public static readonly RadProperty RightWidthProperty = LightVisualElement.BorderRightWidthProperty;
        public static readonly RadProperty BottomWidthProperty = LightVisualElement.BorderBottomWidthProperty;
        public static readonly RadProperty LeftColorProperty = LightVisualElement.BorderLeftColorProperty;
        public static readonly RadProperty TopColorProperty = LightVisualElement.BorderTopColorProperty;
        public static readonly RadProperty RightColorProperty = LightVisualElement.BorderRightColorProperty;
        public static readonly RadProperty BottomColorProperty = LightVisualElement.BorderBottomColorProperty;
        public static readonly RadProperty LeftShadowColorProperty = LightVisualElement.BorderLeftShadowColorProperty;
        public static readonly RadProperty TopShadowColorProperty = LightVisualElement.BorderTopShadowColorProperty;
        public static readonly RadProperty RightShadowColorProperty = LightVisualElement.BorderRightShadowColorProperty;
        public static readonly RadProperty BottomShadowColorProperty = LightVisualElement.BorderBottomShadowColorProperty;
        public static readonly RadProperty ForeColor2Property = LightVisualElement.BorderColor2Property;
        public static readonly RadProperty ForeColor3Property = LightVisualElement.BorderColor3Property;
        public static readonly RadProperty ForeColor4Property = LightVisualElement.BorderColor4Property;
        public static readonly RadProperty InnerColorProperty = LightVisualElement.BorderInnerColorProperty;
        public static readonly RadProperty InnerColor2Property = LightVisualElement.BorderInnerColor2Property;
        public static readonly RadProperty InnerColor3Property = LightVisualElement.BorderInnerColor3Property;
        public static readonly RadProperty InnerColor4Property = LightVisualElement.BorderInnerColor4Property;
        public static readonly RadProperty BoxStyleProperty = LightVisualElement.BorderBoxStyleProperty;
        public static readonly RadProperty GradientStyleProperty = LightVisualElement.BorderGradientStyleProperty;
        public static readonly RadProperty GradientAngleProperty = LightVisualElement.BorderGradientAngleProperty;
        public static readonly RadProperty BorderDashStyleProperty = LightVisualElement.BorderDashStyleProperty;
        public static readonly RadProperty BorderDashPatternProperty = LightVisualElement.BorderDashPatternProperty;

        public float Width
        {
            get { return (float)this.GetValue(WidthProperty); }
            set { this.SetValue(WidthProperty, value); }
        }

        public float LeftWidth
        {
            get { return (float)this.GetValue(LeftWidthProperty); }
            set { this.SetValue(LeftWidthProperty, value); }
        }

        public float TopWidth
        {
            get { return (float)this.GetValue(TopWidthProperty); }
            set { this.SetValue(TopWidthProperty, value); }
        }

        public float RightWidth
        {
            get { return (float)this.GetValue(RightWidthProperty); }
            set { this.SetValue(RightWidthProperty, value); }
        }

        public float BottomWidth
        {
            get { return (float)this.GetValue(BottomWidthProperty); }
            set { this.SetValue(BottomWidthProperty, value); }
        }

        public Color LeftColor
        {
            get { return (Color)this.GetValue(LeftColorProperty); }
            set { this.SetValue(LeftColorProperty, value); }
        }

        public Color TopColor
        {
            get { return (Color)this.GetValue(TopColorProperty); }
            set { this.SetValue(TopColorProperty, value); }
        }

        public Color RightColor
        {
            get { return (Color)this.GetValue(RightColorProperty); }
            set { this.SetValue(RightColorProperty, value); }
        }

        public Color BottomColor
        {
            get { return (Color)this.GetValue(BottomColorProperty); }
            set { this.SetValue(BottomColorProperty, value); }
        }

        public Color LeftShadowColor
        {
            get { return (Color)this.GetValue(LeftShadowColorProperty); }
            set { this.SetValue(LeftShadowColorProperty, value); }
        }

        public Color TopShadowColor
        {
            get { return (Color)this.GetValue(TopShadowColorProperty); }
            set { this.SetValue(TopShadowColorProperty, value); }
        }

        public Color RightShadowColor
        {
            get { return (Color)this.GetValue(RightShadowColorProperty); }
            set { this.SetValue(RightShadowColorProperty, value); }
        }

        public Color BottomShadowColor
        {
            get { return (Color)this.GetValue(BottomShadowColorProperty); }
            set { this.SetValue(BottomShadowColorProperty, value); }
        }

        public Color ForeColor2
        {
            get { return (Color)this.GetValue(ForeColor2Property); }
            set { this.SetValue(ForeColor2Property, value); }
        }

        public Color ForeColor3
        {
            get { return (Color)this.GetValue(ForeColor3Property); }
            set { this.SetValue(ForeColor3Property, value); }
        }

        public Color ForeColor4
        {
            get { return (Color)this.GetValue(ForeColor4Property); }
            set { this.SetValue(ForeColor4Property, value); }
        }

        public Color InnerColor
        {
            get { return (Color)this.GetValue(InnerColorProperty); }
            set { this.SetValue(InnerColorProperty, value); }
        }

        public Color InnerColor2
        {
            get { return (Color)this.GetValue(InnerColor2Property); }
            set { this.SetValue(InnerColor2Property, value); }
        }

        public Color InnerColor3
        {
            get { return (Color)this.GetValue(InnerColor3Property); }
            set { this.SetValue(InnerColor3Property, value); }
        }

        public Color InnerColor4
        {
            get { return (Color)this.GetValue(InnerColor4Property); }
            set { this.SetValue(InnerColor4Property, value); }
        }

        public BorderBoxStyle BoxStyle
        {
            get { return (BorderBoxStyle)this.GetValue(BoxStyleProperty); }
            set { this.SetValue(BoxStyleProperty, value); }
        }

        public GradientStyles GradientStyle
        {
            get { return (GradientStyles)this.GetValue(GradientStyleProperty); }
            set { this.SetValue(GradientStyleProperty, value); }
        }

        public float GradientAngle
        {
            get { return (float)this.GetValue(GradientAngleProperty); }
            set { this.SetValue(GradientAngleProperty, value); }
        }

        public DashStyle BorderDashStyle
        {
            get { return (DashStyle)this.GetValue(BorderDashStyleProperty); }
            set { this.SetValue(BorderDashStyleProperty, value); }
        }

        public float[] BorderDashPattern
        {
            get { return (float[])this.GetValue(BorderDashPatternProperty); }
            set { this.SetValue(BorderDashPatternProperty, value); }
        }

        SizeF IBoxElement.Offset
        {
            get { return this.BoxStyle == BorderBoxStyle.SingleBorder ? new SizeF(this.Width, this.Width) : new SizeF(this.LeftWidth, this.TopWidth); }
        }

        SizeF IBoxElement.BorderSize
        {
            get { return new SizeF(((IBoxElement)this).HorizontalWidth, ((IBoxElement)this).VerticalWidth); }
        }

        float IBoxElement.HorizontalWidth
        {
            get { return this.BoxStyle == BorderBoxStyle.SingleBorder ? 2 * this.Width : this.LeftWidth + this.RightWidth; }
        }

        float IBoxElement.VerticalWidth
        {
            get { return this.BoxStyle == BorderBoxStyle.SingleBorder ? 2 * this.Width : this.TopWidth + this.BottomWidth; }
        }

        public override void PaintPrimitive(IGraphics graphics, float angle, SizeF scale)
        {
            new BorderPrimitiveImpl(this, this).PaintBorder(graphics, angle, scale);
        }
    }
}
