// Part of the stand-in for the UI library: a primitive that fills its bounds (or its shape) with its colours.
using System.Drawing;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.Primitives
{
    /// <summary>
    /// Exposes fill settings through the same property keys as LightVisualElement's fill
    /// properties, and painting hands this primitive, as both fill and shape source, to a new
    /// FillPrimitiveImpl.
    /// </summary>
    public class FillPrimitive : BasePrimitive, IFillElement
    {
        public static readonly RadProperty BackColor2Property = LightVisualElement.BackColor2Property;
        public static readonly RadProperty BackColor3Property = LightVisualElement.BackColor3Property;
        public static readonly RadProperty BackColor4Property = LightVisualElement.BackColor4Property;
        public static readonly RadProperty GradientStyleProperty = LightVisualElement.GradientStyleProperty;
        public static readonly RadProperty GradientAngleProperty = LightVisualElement.GradientAngleProperty;
        public static readonly RadProperty GradientPercentageProperty = LightVisualElement.GradientPercentageProperty;
        public static readonly RadProperty GradientPercentage2Property = LightVisualElement.GradientPercentage2Property;
        public static readonly RadProperty NumberOfColorsProperty = LightVisualElement.NumberOfColorsProperty;

        public Color BackColor2
        {
            get { return (Color)this.GetValue(BackColor2Property); }
            set { this.SetValue(BackColor2Property, value); }
        }

        public Color BackColor3
        {
            get { return (Color)this.GetValue(BackColor3Property); }
            set { this.SetValue(BackColor3Property, value); }
        }

        public Color BackColor4
        {
            get { return (Color)this.GetValue(BackColor4Property); }
            set { this.SetValue(BackColor4Property, value); }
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

        public float GradientPercentage
        {
            get { return (float)this.GetValue(GradientPercentageProperty); }
            set { this.SetValue(GradientPercentageProperty, value); }
        }

        public float GradientPercentage2
        {
            get { return (float)this.GetValue(GradientPercentage2Property); }
            set { this.SetValue(GradientPercentage2Property, value); }
        }

        public int NumberOfColors
        {
            get { return (int)this.GetValue(NumberOfColorsProperty); }
            set { this.SetValue(NumberOfColorsProperty, value); }
        }

        public override void PaintPrimitive(IGraphics graphics, float angle, SizeF scale)
        {
            new FillPrimitiveImpl(this, this).PaintFill(graphics, angle, scale);
        }
    }
}
