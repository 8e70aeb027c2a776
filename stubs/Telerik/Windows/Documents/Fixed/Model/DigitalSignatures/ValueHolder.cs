// Part of the stand-in for the UI library's PDF document model: a value that another object fills in.
namespace Telerik.Windows.Documents.Fixed.Model.DigitalSignatures
{
    public class ValueHolder<T>
    {
        public T Value { get; set; }

        public bool HasValue { get; set; }
    }
}
