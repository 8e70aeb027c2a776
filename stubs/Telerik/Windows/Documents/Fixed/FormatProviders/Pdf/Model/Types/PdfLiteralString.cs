// Part of the stand-in for the UI library's PDF document model: strings written in parentheses.
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal class PdfLiteralString : PdfString
    {
        public PdfLiteralString(byte[] initialValue)
            : base(initialValue)
        {
        }

        public override StringObjectType StringObjectType
        {
            get { return StringObjectType.Literal; }
        }

        public override string ToString()
        {
            return this.Value == null ? string.Empty : Encoding.GetEncoding(28591).GetString(this.Value);
        }

        public override void Write(PdfWriter writer, IPdfExportContext context)
        {
            writer.Write("(" + this.ToString().Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ")");
        }
    }
}
