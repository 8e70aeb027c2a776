// Part of the stand-in for the UI library's PDF document model: settings of a signature check.
namespace Telerik.Windows.Documents.Fixed.Model.DigitalSignatures
{
    public class SignatureValidationProperties
    {
    }
}
