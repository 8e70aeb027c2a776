// Part of the stand-in for the UI library's PDF document model: names.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal class PdfName : PdfSimpleType<string>
    {
        public PdfName()
        {
        }

        public PdfName(string value)
            : base(value)
        {
        }

        public override PdfElementType Type
        {
            get { return PdfElementType.Name; }
        }

        public override string ToString()
        {
            return "/" + this.Value;
        }
    }
}
