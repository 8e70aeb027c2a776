// Part of the stand-in for the UI library's PDF document model: a check box field.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.Annotations;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class CheckBoxField : FormField
    {
        public CheckBoxField(string name)
            : base(name)
        {
            this.Widgets = new List<TwoStatesButtonWidget>();
        }

        public bool IsChecked { get; set; }

        public List<TwoStatesButtonWidget> Widgets { get; private set; }

        public override FormFieldType FieldType
        {
            get { return FormFieldType.CheckBox; }
        }
    }
}
