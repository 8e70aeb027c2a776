// Part of the stand-in for the UI library: what a text painter needs to draw a text (text, font, colour, rectangle, alignment and flags).
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Telerik.WinControls.Primitives
{
    public struct TextParams
    {
        public string text;
        public Font font;
        public Color foreColor;
        public RectangleF paintingRectangle;
        public ContentAlignment alignment;
        public bool textWrap;
        public bool rightToLeft;
        public bool useMnemonic;
        public bool autoEllipsis;
        public Orientation textOrientation;
        public bool flipText;

        public StringFormat CreateStringFormat()
        {
            StringFormat format = new StringFormat(StringFormat.GenericDefault);
            format.Alignment = LayoutUtils.HorizontalOf(this.alignment == 0 ? ContentAlignment.TopLeft : this.alignment);
            format.LineAlignment = LayoutUtils.VerticalOf(this.alignment == 0 ? ContentAlignment.TopLeft : this.alignment);
            format.HotkeyPrefix = this.useMnemonic ? HotkeyPrefix.Show : HotkeyPrefix.None;
            if (!this.textWrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }

            if (this.autoEllipsis)
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
            }

            if (this.rightToLeft)
            {
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            }

            return format;
        }
    }
}
