using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators
{
    /// <summary>
    /// Represents a not supported operator.
    /// </summary>
    internal class NotSupportedOperator : ContentStreamOperator
    {
        /// <summary>
        /// The name of the NotSupportedOperator operator.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="NotSupportedOperator"/> class.
        /// </summary>
        /// <param name="name">The name of the operator.</param>
        public NotSupportedOperator(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Executes the operator and modifies the context if necessary.
        /// </summary>
        /// <param name="interpreter">The <see cref="ContentStreamInterpreter" />.</param>
        /// <param name="context">The <see cref="IPdfContentImportContext" />.</param>
        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // The operator is not interpreted, but its operands must still be discarded. Otherwise
            // they stay on the list, and the next operator's GetLast calls read them instead of
            // its own.
            interpreter.Operands.Clear();
        }
    }
}
