// Part of the stand-in for the UI library's PDF document model: a combo box field.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class ComboBoxField : FormField
    {
        public ComboBoxField(string name)
            : base(name)
        {
            this.Options = new List<ChoiceOption>();
        }

        public List<ChoiceOption> Options { get; private set; }

        public ChoiceOption Value { get; set; }

        public bool HasEditableTextBox { get; set; }

        public override FormFieldType FieldType
        {
            get { return FormFieldType.ComboBox; }
        }
    }
}
