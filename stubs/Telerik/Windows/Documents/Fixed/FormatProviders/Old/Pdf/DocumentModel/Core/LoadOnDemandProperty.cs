// Part of the stand-in for the UI library's old PDF reader: a property converted on its first use.
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Functions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core
{
    internal class LoadOnDemandProperty<T> where T : class
    {
        private readonly PdfContentManager contentManager;
        private readonly PdfPropertyDescriptor descriptor;
        private readonly ConverterBase converter;
        private object raw;
        private T value;

        public LoadOnDemandProperty(PdfContentManager contentManager, PdfPropertyDescriptor descriptor, ConverterBase converter)
        {
            this.contentManager = contentManager;
            this.descriptor = descriptor;
            this.converter = converter;
        }

        public T GetValue()
        {
            if (this.value == null && this.raw != null)
            {
                this.value = (T)this.converter.Convert(typeof(T), this.contentManager, this.raw);
            }

            return this.value;
        }

        public void SetValue(T value)
        {
            this.value = value;
        }

        public void Load(PdfDictionaryOld dictionary)
        {
            dictionary.TryGetElement(this.descriptor.Name, out this.raw);
        }
    }
}
