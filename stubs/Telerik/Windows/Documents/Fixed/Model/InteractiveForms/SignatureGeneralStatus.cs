// Part of the stand-in for the UI library's PDF document model: what a signature check found.
namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public enum SignatureGeneralStatus
    {
        Unknown,
        Valid,
        Invalid
    }
}
