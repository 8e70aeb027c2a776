using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    /// <summary>
    /// Sets the line dash pattern.
    /// </summary>
    internal class SetLineDashPattern : ContentStreamOperator
    {
        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "d";
            }
        }

        /// <summary>
        /// Executes the operator and modifies the context if necessary.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // The operands are "[array] phase d". Reading from the end yields the phase first,
            // then the array.
            double dashOffset = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            PdfArray dashArray = interpreter.Operands.GetLast<PdfArray>(interpreter.Reader, context.Owner);

            interpreter.GraphicState.StrokeDashOffset = dashOffset;

            List<double> doubleArray = new List<double>();
            // An empty array gives an empty list, which in PDF means a solid line.
            for (int i = 0; i < dashArray.Count; i++)
            {
                PdfReal number;
                // Each element must be convertible to a PdfReal for number to be usable.
                dashArray.TryGetElement(interpreter.Reader, context.Owner, i, out number);

                doubleArray.Add(number.Value);
            }

            interpreter.GraphicState.StrokeDashArray = doubleArray;
        }

        /// <summary>
        /// Writes the set line dash operator.
        /// </summary>
        /// <param name="writer">The <see cref="PdfWriter" />.</param>
        /// <param name="context">The <see cref="IPdfContentExportContext" />.</param>
        /// <param name="dashArray">The dash array.</param>
        /// <param name="dashOffset">The dash offset.</param>
        public void Write(PdfWriter writer, IPdfContentExportContext context, IEnumerable<double> dashArray, double dashOffset)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(dashArray, "dashArray");

            // The array is written before the offset, the order Execute reads in reverse.
            this.WriteInternal(writer, context.Owner, dashArray.ToPdfArray(), dashOffset.ToPdfReal());
        }
    }
}
