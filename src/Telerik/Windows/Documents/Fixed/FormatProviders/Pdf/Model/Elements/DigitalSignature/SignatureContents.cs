/*
 * A hex string holding a signature's contents; while it is written, it reports to the export
 * context where its text starts and ends in the output.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DigitalSignature
{
    internal class SignatureContents : PdfHexString
    {
        public SignatureContents(byte[] initialValue)
            : base(initialValue)
        {
        }

        public override void Write(PdfWriter writer, IPdfExportContext context)
        {
            context.SignatureExportInfo.AddContentStartPosition((int)writer.Position);
            base.Write(writer, context);
            // The writer position minus one is the offset of the last character written, so the
            // recorded end is inclusive.
            context.SignatureExportInfo.AddContentEndPosition((int)writer.Position - 1);
        }
    }
}
