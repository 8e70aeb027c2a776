/*
 * Handles the PDF "c" operator, a cubic Bézier curve from the current point to a third point,
 * shaped by two control points. On import the six coordinates are read off the operand list and
 * the static Execute appends a BezierSegment to the interpreter's current figure. On export, Write
 * takes the three points of a BezierSegment and emits them as six reals in the order the import
 * expects, so a written curve reads back with the same points.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model.Graphics;
    using Telerik.Windows.Documents.Utilities;

    internal class CurveTo : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "c";
            }
        }

        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // Operands come off the end of the list, so the last coordinate, y3, is read first and
            // x1 last. Reading them in any other order would swap the points.
            var point3y = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var point3x = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var point2y = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var point2x = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var point1y = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var point1x = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            Execute(interpreter, point1x, point1y, point2x, point2y, point3x, point3y);
        }

        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The interpreter.</param>
        /// <param name="x1">The x1.</param>
        /// <param name="y1">The y1.</param>
        /// <param name="x2">The x2.</param>
        /// <param name="y2">The y2.</param>
        /// <param name="x3">The x3.</param>
        /// <param name="y3">The y3.</param>
        public static void Execute(ContentStreamInterpreter interpreter, PdfReal x1, PdfReal y1, PdfReal x2, PdfReal y2, PdfReal x3, PdfReal y3)
        {
            // EnsurePathFigure is called first because the next line adds to CurrentPathFigure's
            // segments, which needs a current figure.
            interpreter.EnsurePathFigure();

            var bezierSegment = interpreter.CurrentPathFigure.Segments.AddBezierSegment();
            // Point1 and Point2 are the control points and Point3 is where the curve ends. The
            // start is implied: it is the end of the figure's previous segment or the figure's
            // start point.
            bezierSegment.Point1 = new System.Windows.Point(x1.Value, y1.Value);
            bezierSegment.Point2 = new System.Windows.Point(x2.Value, y2.Value);
            bezierSegment.Point3 = new System.Windows.Point(x3.Value, y3.Value);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, BezierSegment segment)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(segment, "segment");

            var point1 = segment.Point1;
            var point2 = segment.Point2;
            var point3 = segment.Point3;

            this.WriteInternal(writer, context.Owner, point1.X.ToPdfReal(), point1.Y.ToPdfReal(), point2.X.ToPdfReal(), point2.Y.ToPdfReal(), point3.X.ToPdfReal(), point3.Y.ToPdfReal());
        }
    }
}
