using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent
{
    /// <summary>
    /// The BeginMarkedContent content stream operator translation.
    /// </summary>
    internal class BeginMarkedContent : ContentStreamOperator
    {
        /// <summary>
        /// Name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "BMC";
            }
        }

        /// <summary>
        /// Interprets the operator in the specified import context.
        /// </summary>
        /// <param name="interpreter">The <see cref="T:Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="T:Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // BMC takes a single name operand, the tag. GetLast reads from the end of the operand
            // list.
            PdfName markedContentType = interpreter.Operands.GetLast<PdfName>(interpreter.Reader, context.Owner);
            // The context keeps one current marker. This replaces any marker already open instead
            // of nesting inside it, and EndMarkedContent clears it.
            context.CurrentMarker = new Marker(markedContentType.Value);
        }

        /// <summary>
        /// Writes the operator using the specified <see cref="T:Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.PdfWriter" />.
        /// </summary>
        /// <param name="writer">The <see cref="T:Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.PdfWriter" />.</param>
        /// <param name="context">The <see cref="T:Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfContentExportContext" />.</param>
        public void Write(PdfWriter writer, IPdfContentExportContext context, string name)
        {
            // The name is wrapped in a PdfName, so it is written as a name token, not as a string.
            this.WriteInternal(writer, context.Owner, new PdfName(name));
        }
    }
}
