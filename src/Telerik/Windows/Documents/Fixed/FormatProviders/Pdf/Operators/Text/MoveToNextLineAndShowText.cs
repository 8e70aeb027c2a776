using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    /// <summary>
    /// Move to next line and show text operator.
    /// </summary>
    internal class MoveToNextLineAndShowText : ContentStreamOperator
    {
        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "'";
            }
        }

        /// <summary>
        /// Executes the specified <see cref="ContentStreamInterpreter" />.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // The apostrophe operator takes one operand, the string.
            PdfString text = interpreter.Operands.GetLast<PdfString>(interpreter.Reader, context.Owner);
            Execute(interpreter, context, text);
        }

        /// <summary>
        /// Executes the specified <see cref="ContentStreamInterpreter" />.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        /// <param name="text">The text.</param>
        public static void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context, PdfString text)
        {
            // Order matters here. The line move resets the text matrix to the new line start, so
            // the string is drawn there. Showing first would draw it on the previous line.
            MoveToNextLine.Execute(interpreter.TextState);
            ShowText.Execute(interpreter, context, text);
        }
    }
}
