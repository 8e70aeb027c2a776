/*
 * Makes the written geometry a nonzero-winding clip: the base emits the path, then this appends
 * the clip operators.
 */
using static Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.ContentStreamOperators;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal class ClippingGeometryNonzeroWriter : ClippingGeometryWriterBase
    {
        protected override void WriteClipping(PdfWriter writer, IPdfContentExportContext context)
        {
            ModifyClippingPathNonzeroOperator.Write(writer, context);
            // The clip operator only marks the path; ending it unpainted applies the clip without
            // drawing anything.
            EndPathOperator.Write(writer, context);
        }
    }
}
