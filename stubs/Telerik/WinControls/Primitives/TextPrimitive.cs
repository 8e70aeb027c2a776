// Part of the stand-in for the UI library: a primitive that draws a text and sizes itself to it.
using System;
using System.Drawing;
using System.Drawing.Text;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.Primitives
{
    public class TextPrimitive : BasePrimitive
    {
        public static readonly RadProperty TextProperty = RadItem.TextProperty;
        public static readonly RadProperty TextAlignmentProperty = LightVisualElement.TextAlignmentProperty;
        public static readonly RadProperty TextWrapProperty = LightVisualElement.TextWrapProperty;

        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        public ContentAlignment TextAlignment
        {
            get { return (ContentAlignment)this.GetValue(TextAlignmentProperty); }
            set { this.SetValue(TextAlignmentProperty, value); }
        }

        public bool TextWrap
        {
            get { return (bool)this.GetValue(TextWrapProperty); }
            set { this.SetValue(TextWrapProperty, value); }
        }

        public TextRenderingHint TextRenderingHint { get; set; } = TextRenderingHint.SystemDefault;

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF size = base.MeasureOverride(availableSize);
            if (string.IsNullOrEmpty(this.Text))
            {
                return size;
            }

            using (StringFormat format = this.CreateFormat())
            {
                float width = this.TextWrap && !float.IsInfinity(availableSize.Width) ? availableSize.Width : float.MaxValue;
                SizeF text = RadGdiGraphics.MeasurementGraphics.MeasureString(this.Text, this.Font, new SizeF(width, float.MaxValue), format);
                return new SizeF(Math.Max(size.Width, (float)Math.Ceiling(text.Width) + this.Padding.Horizontal), Math.Max(size.Height, (float)Math.Ceiling(text.Height) + this.Padding.Vertical));
            }
        }

        public override void PaintPrimitive(IGraphics graphics, float angle, SizeF scale)
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                return;
            }

            TextRenderingHint old = graphics.UnderlayGraphics.TextRenderingHint;
            graphics.UnderlayGraphics.TextRenderingHint = this.TextRenderingHint;
            using (StringFormat format = this.CreateFormat())
            {
                graphics.DrawString(this.Text, this.GetClientRectangle(this.Size), this.Font, this.Enabled ? this.ForeColor : SystemColors.GrayText, format);
            }

            graphics.UnderlayGraphics.TextRenderingHint = old;
        }

        private StringFormat CreateFormat()
        {
            StringFormat format = new StringFormat(StringFormat.GenericDefault);
            format.Alignment = LayoutUtils.HorizontalOf(this.TextAlignment);
            format.LineAlignment = LayoutUtils.VerticalOf(this.TextAlignment);
            format.HotkeyPrefix = HotkeyPrefix.Show;
            if (!this.TextWrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }

            return format;
        }
    }
}
