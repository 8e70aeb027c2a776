// Part of the stand-in for the UI library's PDF document model: the document's export state.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    internal interface IPdfExportContext
    {
        SignatureExportInfo SignatureExportInfo { get; }

        byte[] EncryptString(byte[] value);
    }
}
