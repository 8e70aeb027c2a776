// Part of the stand-in for the UI library's PDF document model: adds changes to the end of a document: not supported here.
using System;
using System.IO;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate
{
    public class PdfIncrementalStreamWriter : IDisposable
    {
        public PdfIncrementalStreamWriter(PdfFileSource source, Stream output)
        {
        }

        public SignaturePropertiesEditor EditSignatureProperties(string fieldName)
        {
            throw new NotSupportedException("Signing documents is not supported.");
        }

        public void Dispose()
        {
        }
    }
}
