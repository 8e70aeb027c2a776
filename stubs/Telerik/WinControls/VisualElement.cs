// Part of the stand-in for the UI library: an element with colours, font, opacity and smoothing that its children inherit.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = RadProperty.Register("BackColor", typeof(Color), typeof(VisualElement), new RadElementPropertyMetadata(Color.Transparent, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ForeColorProperty = RadProperty.Register("ForeColor", typeof(Color), typeof(VisualElement), new RadElementPropertyMetadata(SystemColors.ControlText, ElementPropertyOptions.AffectsDisplay | ElementPropertyOptions.CanInheritValue));
        public static readonly RadProperty FontProperty = RadProperty.Register("Font", typeof(Font), typeof(VisualElement), new RadElementPropertyMetadata(Control.DefaultFont, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay | ElementPropertyOptions.CanInheritValue));
        public static readonly RadProperty OpacityProperty = RadProperty.Register("Opacity", typeof(double), typeof(VisualElement), new RadElementPropertyMetadata(1.0, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty SmoothingModeProperty = RadProperty.Register("SmoothingMode", typeof(SmoothingMode), typeof(VisualElement), new RadElementPropertyMetadata(SmoothingMode.Default, ElementPropertyOptions.AffectsDisplay));

        public virtual Color BackColor
        {
            get { return (Color)this.GetValue(BackColorProperty); }
            set { this.SetValue(BackColorProperty, value); }
        }

        public virtual Color ForeColor
        {
            get { return (Color)this.GetValue(ForeColorProperty); }
            set { this.SetValue(ForeColorProperty, value); }
        }

        public virtual Font Font
        {
            get { return (Font)this.GetValue(FontProperty); }
            set { this.SetValue(FontProperty, value); }
        }

        public double Opacity
        {
            get { return (double)this.GetValue(OpacityProperty); }
            set { this.SetValue(OpacityProperty, value); }
        }

        public SmoothingMode SmoothingMode
        {
            get { return (SmoothingMode)this.GetValue(SmoothingModeProperty); }
            set { this.SetValue(SmoothingModeProperty, value); }
        }

        protected override void PrePaintElement(Paint.IGraphics graphics)
        {
            base.PrePaintElement(graphics);
            if (graphics.UnderlayGraphics != null)
            {
                graphics.UnderlayGraphics.SmoothingMode = this.SmoothingMode;
            }
        }

        public override void Paint(Paint.IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            double opacity = this.Opacity;
            if (opacity >= 1.0)
            {
                base.Paint(graphics, clipRectangle, angle, scale, useRelativeTransformation);
                return;
            }

            graphics.ChangeOpacity((float)(graphics.Opacity * opacity));
            try
            {
                base.Paint(graphics, clipRectangle, angle, scale, useRelativeTransformation);
            }
            finally
            {
                graphics.RestoreOpacity();
            }
        }
    }
}
