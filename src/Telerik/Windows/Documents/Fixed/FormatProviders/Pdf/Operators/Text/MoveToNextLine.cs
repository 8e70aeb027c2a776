using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    /// <summary>
    /// Move to start of next line operator.
    /// </summary>
    internal class MoveToNextLine : ContentStreamOperator
    {
        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "T*";
            }
        }

        /// <summary>
        /// Executes the specified <see cref="ContentStreamInterpreter" />.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Execute(interpreter.TextState);
        }

        /// <summary>
        /// Executes the specified <see cref="TextState" />.
        /// </summary>
        /// <param name="textState">The <see cref="TextState" />.</param>
        public static void Execute(TextState textState)
        {
            // T* is Td with tx 0 and ty equal to minus the leading. With TL 14 the line start
            // moves down 14 text-space units. With leading 0 the next line starts at the same
            // place.
            TranslateText.Execute(textState, 0, -textState.TextLead);
        }
    }
}
