/*
 * Makes the written geometry an even-odd clip: the base emits the path, then this appends the clip
 * operators.
 */
using static Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.ContentStreamOperators;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal class ClippingGeometryEvenOddWriter : ClippingGeometryWriterBase
    {
        protected override void WriteClipping(PdfWriter writer, IPdfContentExportContext context)
        {
            ModifyClippingPathEvenOddOperator.Write(writer, context);
            // Ending the path unpainted is what applies the pending clip.
            EndPathOperator.Write(writer, context);
        }
    }
}
