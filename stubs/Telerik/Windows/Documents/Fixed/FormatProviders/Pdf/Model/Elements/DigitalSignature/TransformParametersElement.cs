// Part of the stand-in for the UI library's PDF document model: a signature's transform parameters as a PDF dictionary.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Properties;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DigitalSignature
{
    internal abstract class TransformParametersElement<T>
    {
        private readonly List<object> properties = new List<object>();

        // Gives the model's parameters the values read into this element.
        public void CopyTo(T transformParameters)
        {
            this.CopyPropertiesTo(transformParameters);
        }

        protected DirectProperty<TValue> RegisterDirectProperty<TValue>(PdfPropertyDescriptor descriptor) where TValue : PdfPrimitive
        {
            var property = new DirectProperty<TValue>(descriptor);
            this.properties.Add(property);
            return property;
        }

        protected abstract void CopyPropertiesTo(T transformParameters);
    }
}
