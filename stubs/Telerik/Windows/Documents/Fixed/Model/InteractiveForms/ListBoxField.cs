// Part of the stand-in for the UI library's PDF document model: a list box field.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class ListBoxField : FormField
    {
        public ListBoxField(string name)
            : base(name)
        {
            this.Options = new List<ChoiceOption>();
        }

        public List<ChoiceOption> Options { get; private set; }

        public ChoiceOption[] Value { get; set; }

        public bool AllowMultiSelection { get; set; }

        public override FormFieldType FieldType
        {
            get { return FormFieldType.ListBox; }
        }
    }
}
