// Part of the stand-in for the UI library's PDF document model: a signature field.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.DigitalSignatures;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class SignatureField : FormField
    {
        public SignatureField(string name)
            : base(name)
        {
            this.Widgets = new List<SignatureWidget>();
        }

        public Signature Signature { get; set; }

        public List<SignatureWidget> Widgets { get; private set; }

        public override FormFieldType FieldType
        {
            get { return FormFieldType.Signature; }
        }
    }
}
