using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    /// <summary>
    /// Sets the specified from resources graphic state dictionary in the current graphics state.
    /// </summary>
    internal class SetGraphicsStateDictionary : ContentStreamOperator
    {
        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "gs";
            }
        }

        /// <summary>
        /// Executes the operator and modifies the context if necessary.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // The operand is a resource name, not the state itself.
            PdfName dictionaryName = interpreter.Operands.GetLast<PdfName>(interpreter.Reader, context.Owner);
            // The name is resolved through the ExtGState resources first. The owner then converts
            // that object into a state.
            var extGStateObject = context.GetExtGState(interpreter.Reader, dictionaryName);
            var state = context.Owner.GetExtGState(interpreter.Reader, extGStateObject);
            // Properties from the dictionary are applied to the existing graphic state object
            // rather than replacing it.
            interpreter.GraphicState.UpdateProperties(state);
        }

        /// <summary>
        /// Writes the set graphic state dictionary operator.
        /// </summary>
        /// <param name="writer">The <see cref="PdfWriter"/>.</param>
        /// <param name="context">The <see cref="IPdfContentExportContext"/>.</param>
        /// <param name="dictionaryName">The dictionary name.</param>
        public void Write(PdfWriter writer, IPdfContentExportContext context, string dictionaryName)
        {
            // The name must match a key in the ExtGState resources for a reader to resolve it.
            this.WriteInternal(writer, context.Owner, new PdfName(dictionaryName));
        }
    }
}
