// Part of the stand-in for the UI library's PDF document model: a radio button field.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.Annotations;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class RadioButtonField : FormField
    {
        public RadioButtonField(string name)
            : base(name)
        {
            this.Widgets = new List<RadioButtonWidget>();
        }

        public bool AllowToggleOff { get; set; }

        public RadioOption Value { get; set; }

        public List<RadioButtonWidget> Widgets { get; private set; }

        public override FormFieldType FieldType
        {
            get { return FormFieldType.RadioButton; }
        }
    }
}
