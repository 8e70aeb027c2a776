// Part of the stand-in for the UI library's PDF document model: writes content text.
using System.IO;
using System.Text;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    internal class PdfWriter
    {
        private readonly Stream stream;

        public PdfWriter(Stream stream)
        {
            this.stream = stream;
        }

        public long Position
        {
            get { return this.stream.Position; }
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text);
            this.stream.Write(bytes, 0, bytes.Length);
        }
    }
}
