/*
 * Handles the PDF "n" operator, which ends the current path without filling or stroking it.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Utilities;

    internal class EndPath : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "n";
            }
        }

        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // No fill or stroke happens here. ClearGeometry is the only effect, so this operator
            // does not paint the path built so far.
            interpreter.ClearGeometry();
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            // The operator takes no operands, so only its name is passed on.
            this.WriteInternal(writer, context.Owner);
        }
    }
}
