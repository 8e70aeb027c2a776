// Part of the stand-in for the UI library's PDF document model: a text box field of fixed cells.
namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class CombTextBoxField : TextField
    {
        public CombTextBoxField(string name)
            : base(name)
        {
        }

        public override FormFieldType FieldType
        {
            get { return FormFieldType.CombTextBox; }
        }
    }
}
