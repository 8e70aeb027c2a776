// Part of the stand-in for the UI library's PDF document model: kinds of PDF objects.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal enum PdfElementType
    {
        Real,
        Name,
        String,
        Array,
        Dictionary
    }
}
