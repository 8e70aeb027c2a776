// Part of the stand-in for the UI library's PDF document model: how one kind of object is read.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model
{
    internal class PdfObjectDescriptor
    {
        public PdfObjectDescriptor(IConverter converter)
        {
            this.Converter = converter;
        }

        public IConverter Converter { get; private set; }
    }
}
