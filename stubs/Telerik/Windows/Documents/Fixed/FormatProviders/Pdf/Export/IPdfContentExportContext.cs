// Part of the stand-in for the UI library's PDF document model: a content stream's export state.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    internal interface IPdfContentExportContext
    {
        IPdfExportContext Owner { get; }
    }
}
