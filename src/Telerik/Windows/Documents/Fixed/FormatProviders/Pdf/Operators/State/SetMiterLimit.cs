using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    /// <summary>
    /// Sets the miter limit content stream operator.
    /// </summary>
    internal class SetMiterLimit : ContentStreamOperator
    {
        /// <summary>
        /// Gets the name of the set miter limit operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "M";
            }
        }

        /// <summary>
        /// Executes the set miter limit operator.
        /// </summary>
        /// <param name="interpreter">The <see cref="T:Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="T:Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // No range check is done here, so the value is stored exactly as read.
            double miterLimit = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            interpreter.GraphicState.MiterLimit = miterLimit;
        }

        /// <summary>
        /// Writes the set miter limit operator.
        /// </summary>
        /// <param name="writer">The <see cref="PdfWriter" />.</param>
        /// <param name="context">The <see cref="IPdfContentExportContext" />.</param>
        /// <param name="miterLimit">The miter limit.</param>
        public void Write(PdfWriter writer, IPdfContentExportContext context, double miterLimit)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            // This writes a single real operand followed by M.
            this.WriteInternal(writer, context.Owner, miterLimit.ToPdfReal());
        }
    }
}
