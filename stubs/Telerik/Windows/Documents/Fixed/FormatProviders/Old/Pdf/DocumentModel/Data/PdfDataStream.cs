// Part of the stand-in for the UI library's old PDF reader: a stream: its dictionary and its bytes, decoded when read.
using System;
using System.IO;
using System.IO.Compression;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data
{
    internal class PdfDataStream
    {
        private readonly byte[] data;

        public PdfDataStream(PdfDictionaryOld dictionary, byte[] data)
        {
            this.Dictionary = dictionary;
            this.data = data;
        }

        public PdfDictionaryOld Dictionary { get; private set; }

        // Unfiltered bytes are returned as they are and FlateDecode is inflated; other filters are not read by this stand-in.
        public byte[] ReadData(PdfContentManager contentManager)
        {
            object filter;
            if (!this.Dictionary.TryGetElement("Filter", out filter))
            {
                return this.data;
            }

            if ((filter as string) != "FlateDecode")
            {
                throw new NotSupportedException("Only FlateDecode streams are read.");
            }

            using (var input = new DeflateStream(new MemoryStream(this.data, 2, this.data.Length - 2), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                input.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
