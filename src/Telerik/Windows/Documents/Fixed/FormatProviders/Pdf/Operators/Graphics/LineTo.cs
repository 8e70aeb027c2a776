/*
 * Handles the PDF "l" operator, a straight line from the current point to a new point. Import
 * reads the two coordinates and hands them to the static Execute, which AppendRectangle also calls
 * for each rectangle edge. Export writes a LineSegment's end point back as the same two reals.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model.Graphics;
    using Telerik.Windows.Documents.Utilities;

    internal class LineTo : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "l";
            }
        }

        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // y is read before x because operands are taken from the end of the list.
            var y = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var x = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            Execute(interpreter, x, y);
        }

        /// <summary>
        /// Executes the specified interpreter.
        /// </summary>
        /// <param name="interpreter">The interpreter.</param>
        /// <param name="x">Thex.</param>
        /// <param name="y">They.</param>
        public static void Execute(ContentStreamInterpreter interpreter, PdfReal x, PdfReal y)
        {
            // The current figure is ensured before use because the segment is added to
            // CurrentPathFigure on the next line.
            interpreter.EnsurePathFigure();

            var lineSegment = interpreter.CurrentPathFigure.Segments.AddLineSegment();
            // Only the end point is stored; the line starts at the end of the previous segment or
            // at the figure's start point.
            lineSegment.Point = new System.Windows.Point(x.Value, y.Value);
        }

        /// <summary>
        /// Writes the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="context">The context.</param>
        /// <param name="line">The line.</param>
        public void Write(PdfWriter writer, IPdfContentExportContext context, LineSegment line)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            var point = line.Point;

            this.WriteInternal(writer, context.Owner, point.X.ToPdfReal(), point.Y.ToPdfReal());
        }
    }
}
