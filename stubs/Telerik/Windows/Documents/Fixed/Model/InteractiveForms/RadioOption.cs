// Part of the stand-in for the UI library's PDF document model: an option of a radio button field.
namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class RadioOption
    {
        public RadioOption(string value)
        {
            this.Value = value;
        }

        public string Value { get; private set; }
    }
}
