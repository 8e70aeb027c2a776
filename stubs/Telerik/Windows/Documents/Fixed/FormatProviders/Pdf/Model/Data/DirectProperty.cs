// Part of the stand-in for the UI library's PDF document model: a value of a PDF dictionary kept in the dictionary itself.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Properties;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data
{
    internal class DirectProperty<T> where T : PdfPrimitive
    {
        private T value;

        public DirectProperty(PdfPropertyDescriptor descriptor)
        {
            this.Descriptor = descriptor;
        }

        public PdfPropertyDescriptor Descriptor { get; private set; }

        public bool HasValue
        {
            get { return this.value != null; }
        }

        public T GetValue()
        {
            return this.value;
        }

        public void SetValue(T newValue)
        {
            this.value = newValue;
        }
    }
}
