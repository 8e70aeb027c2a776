using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent
{
    /// <summary>
    /// The EndMarkedContent content stream operator translation.
    /// </summary>
    internal class EndMarkedContent : ContentStreamOperator
    {
        /// <summary>
        /// Name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "EMC";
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

            // EMC has no operands. The context holds a single marker, so this clears it outright,
            // however many BMC operators came before.
            context.CurrentMarker = null;
        }
    }
}
