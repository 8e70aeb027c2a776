using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    /// <summary>
    /// Sets the text leading.
    /// </summary>
    internal class TextLeading : ContentStreamOperator
    {
        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "TL";
            }
        }

        /// <summary>
        /// Executes the operator and modifies the context if necessary.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // The leading is only stored here. It takes effect when T*, ' or " steps to the next
            // line.
            double leading = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            interpreter.TextState.TextLead = leading;
        }
    }
}
