// Part of the stand-in for the UI library: the text painter. Markup in the text is not interpreted: it is drawn as plain text.
using System.Drawing;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.Primitives
{
    public class TextPrimitiveHtmlImpl
    {
        public void PaintPrimitive(IGraphics graphics, float angle, SizeF scale, TextParams textParams)
        {
            if (string.IsNullOrEmpty(textParams.text) || textParams.font == null)
            {
                return;
            }

            using (StringFormat format = textParams.CreateStringFormat())
            {
                RadGdiGraphics.DrawString(graphics, textParams.text, textParams.paintingRectangle, textParams.font, textParams.foreColor, format, textParams.textOrientation, textParams.flipText);
            }
        }

        public SizeF MeasureOverride(SizeF availableSize, TextParams textParams)
        {
            if (string.IsNullOrEmpty(textParams.text) || textParams.font == null)
            {
                return SizeF.Empty;
            }

            using (StringFormat format = textParams.CreateStringFormat())
            {
                float width = textParams.textWrap && !float.IsInfinity(availableSize.Width) ? availableSize.Width : float.MaxValue;
                SizeF size = RadGdiGraphics.MeasurementGraphics.MeasureString(textParams.text, textParams.font, new SizeF(width, float.MaxValue), format);
                size = new SizeF((float)System.Math.Ceiling(size.Width), (float)System.Math.Ceiling(size.Height));
                return textParams.textOrientation == System.Windows.Forms.Orientation.Vertical ? new SizeF(size.Height, size.Width) : size;
            }
        }
    }
}
