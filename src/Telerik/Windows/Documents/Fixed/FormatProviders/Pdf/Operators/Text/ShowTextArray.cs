/*
 * Interprets the TJ operator: each string in its array operand is shown through ShowText, and each
 * number shifts the text position horizontally before the next string. Numbers are in thousandths
 * of a text-space unit, scaled by font size and horizontal scaling, and only the text matrix
 * moves, not the line matrix.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    /// <summary>
    /// The ShowTextArray operator.
    /// </summary>
    internal class ShowTextArray : ContentStreamOperator
    {
        private IConverter realNumberConverter;

        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "TJ";
            }
        }

        private IConverter RealNumberConverter
        {
            get
            {
                if (this.realNumberConverter == null)
                {
                    // The PdfReal converter is looked up on first use and reused for every later
                    // numeric element handled by this instance.
                    this.realNumberConverter = PdfObjectDescriptors.GetPdfObjectDescriptor<PdfReal>().Converter;
                }

                return this.realNumberConverter;
            }
        }

        /// <summary>
        /// Executes the specified <see cref="ContentStreamInterpreter" />.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            PdfArray textArray = interpreter.Operands.GetLast<PdfArray>(interpreter.Reader, context.Owner);

            foreach (PdfPrimitive item in textArray)
            {
                PdfString text = item as PdfString;
                if (text == null)
                {
                    // Any element that is not a string is passed through the PdfReal converter to
                    // get its numeric value.
                    PdfReal number = (PdfReal)this.RealNumberConverter.Convert(typeof(PdfReal), interpreter.Reader, context.Owner, item);
                    // A missing horizontal scaling counts as 1.
                    double horizontalScaling = interpreter.TextState.HorizontalScaling ?? 1;
                    // Positive numbers move the position left: 250 at font size 12 and scaling 1
                    // gives tx = -250 / 1000 * 12 * 1 = -3.
                    double tx = -number.Value / 1000 * interpreter.TextState.FontSize * horizontalScaling;
                    // Only TextMatrix changes, so a later line move still starts from
                    // TextLineMatrix.
                    TranslateText.MoveHorizontalPosition(interpreter.TextState, tx);
                }
                else
                {
                    ShowText.Execute(interpreter, context, text);
                }
            }
        }
    }
}
