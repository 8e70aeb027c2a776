// Part of the stand-in for the UI library's old PDF reader: a property converted when its dictionary is loaded.
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Functions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core
{
    internal class InstantLoadProperty<T> where T : class
    {
        private readonly PdfContentManager contentManager;
        private readonly PdfPropertyDescriptor descriptor;
        private readonly ConverterBase converter;
        private T value;

        public InstantLoadProperty(PdfContentManager contentManager, PdfPropertyDescriptor descriptor, T defaultValue, ConverterBase converter)
        {
            this.contentManager = contentManager;
            this.descriptor = descriptor;
            this.value = defaultValue;
            this.converter = converter;
        }

        public T GetValue()
        {
            return this.value;
        }

        public void SetValue(T value)
        {
            this.value = value;
        }

        // A missing entry keeps the default.
        public void Load(PdfDictionaryOld dictionary)
        {
            object raw;
            if (dictionary.TryGetElement(this.descriptor.Name, out raw))
            {
                this.value = (T)(this.converter == null ? raw : this.converter.Convert(typeof(T), this.contentManager, raw));
            }
        }
    }
}
