/*
 * Handles the PDF "m" operator, which begins a new subpath at a given point. The static Execute is
 * also called by AppendRectangle and ClosePath. It adds a new figure to the interpreter's
 * PathFigures and makes it the CurrentPathFigure, which later LineTo and CurveTo calls extend.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    using System.Linq;
    using System.Windows;

    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model.Graphics;
    using Telerik.Windows.Documents.Utilities;

    internal class MoveTo : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "m";
            }
        }

        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // Operands come off the end of the list, so y is read before x.
            var y = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            var x = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            Execute(interpreter, x, y);
        }

        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The interpreter.</param>
        /// <param name="x">Thex.</param>
        /// <param name="y">They.</param>
        public static void Execute(ContentStreamInterpreter interpreter, PdfReal x, PdfReal y)
        {
            // A trailing figure with no segments is dropped first, so repeated moves leave only
            // one figure. For "10 20 m 30 40 m 50 60 l", the figure at (10,20) is removed and the
            // figure starting at (30,40) keeps the line. LastOrDefault gives null for an empty
            // list, and then nothing is removed.
            var pathFigure = interpreter.PathFigures.LastOrDefault();
            if (pathFigure != null && pathFigure.Segments.Count == 0)
            {
                interpreter.PathFigures.Remove(pathFigure);
            }

            interpreter.CurrentPathFigure = interpreter.PathFigures.AddPathFigure();
            // This start point is the origin of the figure's first segment and the point ClosePath
            // later returns to.
            interpreter.CurrentPathFigure.StartPoint = new Point(x.Value, y.Value);
        }

        /// <summary>
        /// Writes the specified PDF operator.
        /// </summary>
        /// <param name="writer">The PDF writer.</param>
        /// <param name="context">The export context.</param>
        /// <param name="point">The point.</param>
        public void Write(PdfWriter writer, IPdfContentExportContext context, Point point)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(point, "point");

            this.WriteInternal(writer, context.Owner, point.X.ToPdfReal(), point.Y.ToPdfReal());
        }
    }
}
