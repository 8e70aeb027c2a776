// Part of the stand-in for the UI library's PDF document model: an option of a list or combo box field.
namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class ChoiceOption
    {
        public ChoiceOption(string value)
        {
            this.Value = value;
        }

        public string Value { get; private set; }

        public override string ToString()
        {
            return this.Value;
        }
    }
}
