/*
 * Turns path and rectangle geometry into clipping regions: each override lets the inherited writer
 * emit the shape, then appends the subclass's clip operators.
 */
using static Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.ContentStreamOperators;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal abstract class ClippingGeometryWriterBase : GeometryWriterBase
    {
        /// <summary>
        /// Subclasses choose the fill rule and end the path after setting the clip.
        /// </summary>
        protected abstract void WriteClipping(PdfWriter writer, IPdfContentExportContext context);

        protected override void WritePathGeometry(PdfWriter writer, IPdfContentExportContext context, PathGeometry pathGeometry)
        {
            base.WritePathGeometry(writer, context, pathGeometry);

            // The clip operator must follow the completed path it applies to.
            this.WriteClipping(writer, context);
        }

        protected override void WriteRectangleGeometry(PdfWriter writer, IPdfContentExportContext context, RectangleGeometry rectangleGeometry)
        {
            base.WriteRectangleGeometry(writer, context, rectangleGeometry);

            this.WriteClipping(writer, context);
        }
    }
}
