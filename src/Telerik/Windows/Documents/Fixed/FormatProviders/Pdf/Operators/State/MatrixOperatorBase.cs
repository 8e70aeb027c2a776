/*
 * Shared import and export logic for content stream operators that carry a six-number matrix.
 * Execute reads six real operands from the interpreter, rebuilds them into a Matrix and hands it
 * to the subclass through InterpretMatrixOverride, which decides which state the matrix updates.
 * On export, the public Write overloads reduce a position or a Matrix to its six components and
 * pass them to the private Write, which emits the operator only when the matrix is not the
 * identity.
 */
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    /// <summary>
    /// Actions associated with each of the matrix operators.
    /// </summary>
    internal abstract class MatrixOperatorBase : ContentStreamOperator
    {
        /// <summary>
        /// Executes the operator and modifies the context if necessary.
        /// </summary>
        /// <param name="interpreter">The <see cref="T:Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.ContentStreamInterpreter"/>.</param>
        /// <param name="context">The <see cref="T:Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPdfContentImportContext"/>.</param>
        public sealed override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // Operands are taken from the end of the operand list, so a receives the sixth operand
            // written before the operator and f receives the first.
            double a = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            double b = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            double c = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            double d = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            double e = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            double f = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;

            // The constructor arguments are reversed to restore written order: for "1 0 0 1 50
            // 100", a is 100 and f is 1, giving Matrix(1, 0, 0, 1, 50, 100) with an offset of (50,
            // 100).
            this.InterpretMatrixOverride(interpreter, new Matrix(f, e, d, c, b, a));
        }

        /// <summary>
        /// Writes the saving graphic state operator.
        /// </summary>
        /// <param name="writer">The <see cref="PdfWriter"/>.</param>
        /// <param name="context">The <see cref="IPdfContentExportContext"/>.</param>
        /// <param name="position">The position.</param>
        public void Write(PdfWriter writer, IPdfContentExportContext context, IPosition position)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(position, "position");

            // Only the position's Matrix is written; nothing else from the position reaches the
            // output.
            this.Write(writer, context, position.Matrix);
        }

        /// <summary>
        /// Writes the saving graphic state operator.
        /// </summary>
        /// <param name="writer">The <see cref="PdfWriter"/>.</param>
        /// <param name="context">The <see cref="IPdfContentExportContext"/>.</param>
        /// <param name="matrix">The matrix.</param>
        public void Write(PdfWriter writer, IPdfContentExportContext context, Matrix matrix)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            // Components go out in M11, M12, M21, M22, OffsetX, OffsetY order, the same order
            // Execute restores on import, so a written matrix reads back with the same components.
            this.Write(writer, context, matrix.M11, matrix.M12, matrix.M21, matrix.M22, matrix.OffsetX, matrix.OffsetY);
        }

        /// <summary>
        /// Interprets the matrix.
        /// </summary>
        /// <param name="interpreter">The interpreter.</param>
        /// <param name="matrix">The matrix.</param>
        protected abstract void InterpretMatrixOverride(ContentStreamInterpreter interpreter, Matrix matrix);

        private void Write(PdfWriter writer, IPdfContentExportContext context, double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            // The comparison is exact, so a matrix with M11 = 0.9999999 counts as non-identity and
            // is written. For the identity nothing is emitted at all, so callers must not expect
            // the operator to appear in the output.
            bool isIdentityMatrix = m11 == 1 && m12 == 0 && m21 == 0 && m22 == 1 && offsetX == 0 && offsetY == 0;
            if (!isIdentityMatrix)
            {
                // Each component becomes a PdfReal operand in the order it arrives.
                this.WriteInternal(writer, context.Owner, m11.ToPdfReal(),
                                                            m12.ToPdfReal(),
                                                            m21.ToPdfReal(),
                                                            m22.ToPdfReal(),
                                                            offsetX.ToPdfReal(),
                                                            offsetY.ToPdfReal());
            }
        }
    }
}
