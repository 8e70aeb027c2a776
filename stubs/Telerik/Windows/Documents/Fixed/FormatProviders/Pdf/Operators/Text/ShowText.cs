// Part of the stand-in for the UI library's PDF document model: the "Tj" operator.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Internal;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    internal class ShowText : ContentStreamOperator
    {
        public override string Name
        {
            get { return "Tj"; }
        }

        public override void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Execute(interpreter, context, interpreter.Operands.GetLast<PdfString>(interpreter.Reader, context.Owner));
        }

        // The text lands at the text matrix as it is. The stream's fonts are not read here, so
        // the glyph widths are unknown and the text matrix does not advance.
        public static void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context, PdfString text)
        {
            context.Content.Add(new TextFragment(text.ToString(), interpreter.TextState.FontSize, interpreter.TextState.TextMatrix));
        }
    }
}
