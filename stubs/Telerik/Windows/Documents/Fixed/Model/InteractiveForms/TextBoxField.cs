// Part of the stand-in for the UI library's PDF document model: a text box field.
namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class TextBoxField : TextField
    {
        public TextBoxField(string name)
            : base(name)
        {
        }

        public bool IsMultiline { get; set; }

        public override FormFieldType FieldType
        {
            get { return FormFieldType.TextBox; }
        }
    }
}
