// Part of the stand-in for the UI library's PDF document model: the "Tc" operator.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    internal class CharSpace : ContentStreamOperator
    {
        public override string Name
        {
            get { return "Tc"; }
        }

        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Execute(interpreter.TextState, interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value);
        }

        public static void Execute(TextState textState, double value)
        {
            textState.CharacterSpacing = value;
        }
    }
}
