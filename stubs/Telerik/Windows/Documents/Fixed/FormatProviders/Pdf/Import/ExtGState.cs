// Part of the stand-in for the UI library's PDF document model: the values a named graphics state sets.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal class ExtGState
    {
        public double? LineWidth { get; set; }

        public double? MiterLimit { get; set; }

        public double? StrokeAlpha { get; set; }

        public double? FillAlpha { get; set; }
    }
}
