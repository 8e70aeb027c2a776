// Part of the stand-in for the UI library's PDF document model: plain export state: no encryption.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    internal class PdfExportContext : IPdfExportContext, IPdfContentExportContext
    {
        public PdfExportContext()
        {
            this.SignatureExportInfo = new SignatureExportInfo();
        }

        public SignatureExportInfo SignatureExportInfo { get; private set; }

        public IPdfExportContext Owner
        {
            get { return this; }
        }

        public byte[] EncryptString(byte[] value)
        {
            return value;
        }
    }
}
