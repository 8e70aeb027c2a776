/*
 * A PDF string written in hexadecimal form: Write passes the bytes through the export context's
 * string encryption, hex-encodes the result and wraps it in the hexadecimal start and end
 * delimiters, while ToString reads the bytes as big-endian UTF-16 text.
 */
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal class PdfHexString : PdfString
    {
        public PdfHexString()
        {
        }

        public PdfHexString(byte[] initialValue)
            : base(initialValue)
        {
        }

        public override StringObjectType StringObjectType
        {
            get { return StringObjectType.Hex; }
        }

        public override string ToString()
        {
            // A null value gives an empty string and is never passed to the decoder.
            if (this.Value == null)
            {
                return string.Empty;
            }

            int startIndex = 0;
            int length = this.Value.Length;

            // A leading FE FF pair is a byte-order mark and is skipped: for the bytes FE FF 00 41,
            // decoding starts at index 2 with length 2 and gives "A".
            if (this.Value.Length >= 2 &&
                this.Value[0] == 0xFE &&
                this.Value[1] == 0xFF)
            {
                startIndex = 2;
                length = length - 2;
            }

            return Encoding.BigEndianUnicode.GetString(this.Value, startIndex, length);
        }

        public override void Write(PdfWriter writer, IPdfExportContext context)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            string textAsHexaString = BytesHelper.ToHexString(context.EncryptString(this.Value));
            string stringToWrite = string.Format("{0}{1}{2}",
                PdfNames.HexadecimalStringStart,
                textAsHexaString,
                PdfNames.HexadecimalStringEnd);
            writer.Write(stringToWrite);
        }
    }
}
