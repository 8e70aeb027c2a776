// Part of the stand-in for the UI library's PDF document model: numbers.
using System.Globalization;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal class PdfReal : PdfSimpleType<double>
    {
        public PdfReal()
        {
        }

        public PdfReal(double value)
            : base(value)
        {
        }

        public override PdfElementType Type
        {
            get { return PdfElementType.Real; }
        }

        public override string ToString()
        {
            return this.Value.ToString("0.#####", CultureInfo.InvariantCulture);
        }
    }
}
