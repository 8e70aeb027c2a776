using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    /// <summary>
    /// Sets the text matrix operator.
    /// </summary>
    internal class TranslateText : ContentStreamOperator
    {
        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Td";
            }
        }

        /// <summary>
        /// Executes the operator and modifies the context if necessary.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // Td operands are "tx ty". Reading from the end yields the vertical offset first,
            // which is why the values are passed in swapped order.
            double tx = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            double ty = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            Execute(interpreter.TextState, ty, tx);
        }

        /// <summary>
        /// Executes the specified <see cref="TextState" />.
        /// </summary>
        /// <param name="textState">The <see cref="TextState" />.</param>
        /// <param name="tx">The tx.</param>
        /// <param name="ty">The ty.</param>
        public static void Execute(TextState textState, double tx, double ty)
        {
            // The move starts from the line start, not from the current text position. After some
            // text is shown, Td 0 -14 on a line at (72, 700) goes to (72, 686).
            textState.TextLineMatrix = new Matrix(1, 0, 0, 1, tx, ty).MultiplyBy(textState.TextLineMatrix);
            // The text matrix is reset to the new line start, which drops any advance from text
            // shown on the previous line.
            textState.TextMatrix = textState.TextLineMatrix;
        }

        /// <summary>
        /// Moves the horizontal position by the specified value.
        /// </summary>
        /// <param name="textState">The text state.</param>
        /// <param name="tx">The tx.</param>
        public static void MoveHorizontalPosition(TextState textState, double tx)
        {
            textState.TextMatrix = GetTranslatedTextMatrix(textState.TextMatrix, tx);
        }

        /// <summary>
        /// Get translated by x value text matrix.
        /// </summary>
        /// <param name="textMatrix">The int value.</param>
        /// <param name="tx">The translation value.</param>
        public static Matrix GetTranslatedTextMatrix(Matrix textMatrix, double tx)
        {
            // This is only a horizontal shift; the vertical offset is always 0.
            Matrix translationMatrix = new Matrix(1, 0, 0, 1, tx, 0).MultiplyBy(textMatrix);
            return translationMatrix;
        }
    }
}
