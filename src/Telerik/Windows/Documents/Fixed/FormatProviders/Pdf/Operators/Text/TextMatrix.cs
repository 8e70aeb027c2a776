using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    /// <summary>
    /// Sets the text matrix.
    /// </summary>
    internal class TextMatrix : MatrixOperatorBase
    {
        /// <summary>
        /// Name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Tm";
            }
        }

        /// <summary>
        /// Interprets the matrix.
        /// </summary>
        /// <param name="interpreter">The interpreter.</param>
        /// <param name="matrix">The matrix.</param>
        protected override void InterpretMatrixOverride(ContentStreamInterpreter interpreter, Matrix matrix)
        {
            // Tm replaces both matrices outright instead of combining them with the current ones.
            // Earlier Td moves and advances from shown text no longer count.
            interpreter.TextState.TextLineMatrix = matrix;
            interpreter.TextState.TextMatrix = interpreter.TextState.TextLineMatrix;
        }
    }
}
