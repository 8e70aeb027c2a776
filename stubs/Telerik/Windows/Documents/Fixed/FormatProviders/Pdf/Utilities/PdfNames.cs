// Part of the stand-in for the UI library's PDF document model: delimiters of the syntax.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities
{
    internal static class PdfNames
    {
        public const string HexadecimalStringStart = "<";
        public const string HexadecimalStringEnd = ">";
    }
}
