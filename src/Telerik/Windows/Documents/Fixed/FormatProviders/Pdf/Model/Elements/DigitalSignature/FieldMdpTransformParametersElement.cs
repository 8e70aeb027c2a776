/*
 * Describes the parameters dictionary of a field-level modification-detection transform, holding
 * an Action name and a Fields array as direct properties under the PDF keys "Action" and "Fields".
 * On import, the base element passes a FieldMdpTransformParameters model to CopyPropertiesTo,
 * which copies the Action name's value into that model's Action property.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Properties;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.DigitalSignatures;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DigitalSignature
{
    internal class FieldMdpTransformParametersElement : TransformParametersElement<FieldMdpTransformParameters>
    {
        private readonly DirectProperty<PdfName> action;
        private readonly DirectProperty<PdfArray> fields;

        public FieldMdpTransformParametersElement()
        {
            // Registering in the constructor ties each backing property to its dictionary key, and
            // the public properties below read and write only through these two fields.
            action = RegisterDirectProperty<PdfName>(new PdfPropertyDescriptor("Action"));
            fields = RegisterDirectProperty<PdfArray>(new PdfPropertyDescriptor("Fields"));
        }

        public PdfName Action
        {
            get { return action.GetValue(); }
            set { action.SetValue(value); }
        }

        public PdfArray Fields
        {
            get { return fields.GetValue(); }
            set { fields.SetValue(value); }
        }

        protected override void CopyPropertiesTo(FieldMdpTransformParameters transformParameters)
        {
            Action.CopyToProperty(transformParameters.Action, (action) => action.Value);
        }
    }
}
