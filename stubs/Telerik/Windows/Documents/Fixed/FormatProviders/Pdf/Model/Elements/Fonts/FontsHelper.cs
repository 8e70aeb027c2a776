// Part of the stand-in for the UI library's PDF document model: a system font for a document's font name.
using System;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts
{
    internal static class FontsHelper
    {
        // "Arial,BoldItalic" or "ABCDEF+Arial-Bold" give the family and the style words in the name.
        public static void GetFontFamily(string fontName, out string familyName, out System.Windows.FontWeight fontWeight, out System.Windows.FontStyle fontStyle)
        {
            string name = fontName ?? string.Empty;
            int plus = name.IndexOf('+');
            if (plus >= 0)
            {
                name = name.Substring(plus + 1);
            }

            bool bold = name.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0;
            bool italic = name.IndexOf("Italic", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Oblique", StringComparison.OrdinalIgnoreCase) >= 0;
            int cut = name.IndexOfAny(new[] { ',', '-' });
            familyName = cut > 0 ? name.Substring(0, cut) : name;
            fontWeight = bold ? System.Windows.FontWeight.Bold : System.Windows.FontWeight.Normal;
            fontStyle = italic ? System.Windows.FontStyle.Italic : System.Windows.FontStyle.Normal;
        }
    }
}
