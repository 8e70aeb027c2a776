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

        private TextParams TextParams
        {
            get
            {
                TextParams p = new TextParams();
                p.text = this.Text;
                p.font = this.Font;
                p.foreColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
                p.alignment = this.TextAlignment;
                p.textWrap = this.TextWrap;
                p.useMnemonic = true;
                p.paintingRectangle = this.GetClientRectangle(this.Size);
                return p;
            }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF size = base.MeasureOverride(availableSize);
            SizeF text = new TextPrimitiveHtmlImpl().MeasureOverride(availableSize, this.TextParams);
            return new SizeF(Math.Max(size.Width, text.Width + this.Padding.Horizontal), Math.Max(size.Height, text.Height + this.Padding.Vertical));
        }

        public override void PaintPrimitive(IGraphics graphics, float angle, SizeF scale)
        {
            TextRenderingHint old = graphics.UnderlayGraphics.TextRenderingHint;
            graphics.UnderlayGraphics.TextRenderingHint = this.TextRenderingHint;
            new TextPrimitiveHtmlImpl().PaintPrimitive(graphics, angle, scale, this.TextParams);
            graphics.UnderlayGraphics.TextRenderingHint = old;
        }
    }
}
