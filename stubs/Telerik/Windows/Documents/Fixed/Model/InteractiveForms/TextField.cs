// Part of the stand-in for the UI library's PDF document model: a field that holds text.
namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public abstract class TextField : FormField
    {
        protected TextField(string name)
            : base(name)
        {
        }

        public string Value { get; set; }
    }
}
