// Part of the stand-in for the UI library's PDF document model: which form fields a signature locks.
namespace Telerik.Windows.Documents.Fixed.Model.DigitalSignatures
{
    public class FieldMdpTransformParameters
    {
        public FieldMdpTransformParameters()
        {
            this.Action = new ValueHolder<string>();
        }

        // "All", "Include" or "Exclude", as the signature's /Action names it.
        public ValueHolder<string> Action { get; private set; }
    }
}
