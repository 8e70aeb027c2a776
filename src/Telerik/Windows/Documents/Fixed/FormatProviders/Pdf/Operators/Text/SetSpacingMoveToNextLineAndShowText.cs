using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    /// <summary>
    /// Set spacing move to next line and show text operator.
    /// </summary>
    internal class SetSpacingMoveToNextLineAndShowText : ContentStreamOperator
    {
        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "\"";
            }
        }

        /// <summary>
        /// Executes the specified <see cref="ContentStreamInterpreter" />.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // The operands are "aw ac string". Reading from the end gives the string, then
            // character spacing, then word spacing.
            PdfString text = interpreter.Operands.GetLast<PdfString>(interpreter.Reader, context.Owner);
            PdfReal charSpace = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal wordSpace = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            // Spacing is set before the text is shown, so the string already uses the new values.
            // The values also stay in effect afterwards.
            CharSpace.Execute(interpreter.TextState, charSpace.Value);
            WordSpace.Execute(interpreter.TextState, wordSpace.Value);
            MoveToNextLineAndShowText.Execute(interpreter, context, text);
        }
    }
}
