// Part of the stand-in for the UI library's old PDF reader: a converter whose result is a T, so a property can take its type from it.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    internal abstract class ConverterOf<T> : IndirectReferenceConverterBase
    {
    }
}
