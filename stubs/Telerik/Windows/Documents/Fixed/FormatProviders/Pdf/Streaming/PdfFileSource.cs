// Part of the stand-in for the UI library's PDF document model: a document opened for adding to it.
using System;
using System.IO;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming
{
    public class PdfFileSource : IDisposable
    {
        private readonly bool disposeStream;

        public PdfFileSource(Stream stream, bool disposeStream)
        {
            this.Stream = stream;
            this.disposeStream = disposeStream;
        }

        public Stream Stream { get; private set; }

        public void Dispose()
        {
            if (this.disposeStream)
            {
                this.Stream.Dispose();
            }
        }
    }
}
