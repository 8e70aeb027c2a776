// Part of the stand-in for the UI library's PDF document model: base of the content-stream operators.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators
{
    internal abstract class ContentStreamOperator
    {
        public abstract string Name { get; }

        public abstract void Execute(ContentStreamInterpreter interpreter, IPdfContentImportContext context);

        // The operands in order, then the operator's name, then a line break.
        protected void WriteInternal(PdfWriter writer, IPdfExportContext context, params PdfPrimitive[] operands)
        {
            foreach (PdfPrimitive operand in operands)
            {
                operand.Write(writer, context);
                writer.Write(" ");
            }

            writer.Write(this.Name);
            writer.Write("\n");
        }
    }
}
