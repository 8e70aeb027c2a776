// Part of the stand-in for the UI library's diagram: reads colours written as #AARRGGBB or #RRGGBB.
using System.Drawing;
using System.Globalization;

namespace Telerik.WinControls.UI.Diagrams
{
    public static class ColorUtilities
    {
        public static Color ParseToColor(string value)
        {
            string hex = value.TrimStart('#');
            uint argb = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (hex.Length <= 6)
            {
                argb |= 0xFF000000;
            }

            return Color.FromArgb(unchecked((int)argb));
        }

        public static Brush ParseToBrush(string value)
        {
            return new SolidBrush(ParseToColor(value));
        }
    }
}
