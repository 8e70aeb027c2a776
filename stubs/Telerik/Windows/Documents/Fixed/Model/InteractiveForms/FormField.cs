// Part of the stand-in for the UI library's PDF document model: a form field.
namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public abstract class FormField
    {
        protected FormField(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        public abstract FormFieldType FieldType { get; }
    }
}
