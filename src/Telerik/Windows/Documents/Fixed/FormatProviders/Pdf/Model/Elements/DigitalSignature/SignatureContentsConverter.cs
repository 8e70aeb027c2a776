/*
 * Converts a string read during import into SignatureContents wrapping the same bytes, so a parsed
 * signature value records its start and end positions when it is written back out.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DigitalSignature
{
    internal class SignatureContentsConverter : Converter
    {
        protected override PdfPrimitive ConvertFromString(Type type, PostScriptReader reader, IPdfImportContext context, PdfString str)
        {
            SignatureContents signatureContents = new SignatureContents(str.Value);
            return signatureContents;
        }
    }
}
