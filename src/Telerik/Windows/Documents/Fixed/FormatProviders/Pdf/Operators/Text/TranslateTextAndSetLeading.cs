using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    /// <summary>
    /// Move text position and sets the text leading operator.
    /// </summary>
    internal class TranslateTextAndSetLeading : ContentStreamOperator
    {
        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "TD";
            }
        }

        /// <summary>
        /// Executes the specified <see cref="ContentStreamInterpreter" />.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // TD operands are "tx ty", so the last one, ty, is read first.
            double ty = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            double tx = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;

            // The leading is set to minus ty. TD 0 -14 sets leading 14, so later T* lines step
            // down by the same 14 units.
            interpreter.TextState.TextLead = -ty;
            TranslateText.Execute(interpreter.TextState, tx, ty);
        }
    }
}
