/*
 * Handles the PDF "h" operator, which closes the interpreter's current path figure. The instance
 * Execute only checks its arguments and defers to the static Execute, which AppendRectangle also
 * calls directly. Write emits the bare operator with no operands.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Utilities;

    internal class ClosePath : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "h";
            }
        }

        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            Execute(interpreter);
        }

        /// <summary>
        /// Close the current path.
        /// </summary>
        /// <param name="interpreter">The current content stream interpreter.</param>
        public static void Execute(ContentStreamInterpreter interpreter)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");

            // With no current figure the call does nothing, since there is neither a figure to
            // mark nor a start point to move back to.
            if (interpreter.CurrentPathFigure != null)
            {
                interpreter.CurrentPathFigure.IsClosed = true;

                // The start point is copied before the current figure is cleared because it
                // becomes the start of the new figure that MoveTo opens, so any later segment
                // begins where the closed figure began.
                var x = new PdfReal(interpreter.CurrentPathFigure.StartPoint.X);
                var y = new PdfReal(interpreter.CurrentPathFigure.StartPoint.Y);

                interpreter.CurrentPathFigure = null;

                // If no segment is added to this new figure before the next MoveTo, that MoveTo
                // drops it as empty.
                MoveTo.Execute(interpreter, x, y);
            }
        }

        /// <summary>
        /// Writes the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="context">The context.</param>
        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            this.WriteInternal(writer, context.Owner);
        }
    }
}
