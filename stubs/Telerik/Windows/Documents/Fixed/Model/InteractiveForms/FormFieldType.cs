// Part of the stand-in for the UI library's PDF document model: kinds of form fields.
namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public enum FormFieldType
    {
        PushButton,
        CheckBox,
        RadioButton,
        TextBox,
        CombTextBox,
        ComboBox,
        ListBox,
        Signature
    }
}
