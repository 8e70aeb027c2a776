// Part of the stand-in for the UI library's PDF document model: base of the PDF objects.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal abstract class PdfPrimitive
    {
        public abstract PdfElementType Type { get; }

        public virtual void Write(PdfWriter writer, IPdfExportContext context)
        {
            writer.Write(this.ToString());
        }
    }
}
