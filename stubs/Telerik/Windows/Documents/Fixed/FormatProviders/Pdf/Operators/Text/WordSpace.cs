// Part of the stand-in for the UI library's PDF document model: the "Tw" operator.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    internal class WordSpace : ContentStreamOperator
    {
        public override string Name
        {
            get { return "Tw"; }
        }

        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Execute(interpreter.TextState, interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value);
        }

        public static void Execute(TextState textState, double value)
        {
            textState.WordSpacing = value;
        }
    }
}
