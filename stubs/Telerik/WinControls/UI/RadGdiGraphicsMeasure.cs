// Part of the stand-in for the UI library's chart engine.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>Measures text without a control: on a small bitmap.</summary>
    internal static class RadGdiGraphicsMeasure
    {
        private static readonly Bitmap bitmap = new Bitmap(1, 1);
        private static readonly Graphics graphics = Graphics.FromImage(bitmap);

        public static SizeF MeasureString(string text, Font font)
        {
            lock (graphics)
            {
                return graphics.MeasureString(text ?? string.Empty, font ?? SystemFonts.DefaultFont);
            }
        }
    }
}
