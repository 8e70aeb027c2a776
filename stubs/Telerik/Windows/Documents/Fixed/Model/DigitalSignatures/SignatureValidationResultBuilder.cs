// Part of the stand-in for the UI library's PDF document model: makes the outcome of a signature that could not be checked.
namespace Telerik.Windows.Documents.Fixed.Model.DigitalSignatures
{
    public class SignatureValidationResultBuilder
    {
        private readonly SignatureValidationResult result = new SignatureValidationResult { SignerInformation = "Checking signatures is not supported." };

        public void BuildFieldName(string name)
        {
            this.result.SignatureName = name;
        }

        public SignatureValidationResult GetResult()
        {
            return this.result;
        }
    }
}
