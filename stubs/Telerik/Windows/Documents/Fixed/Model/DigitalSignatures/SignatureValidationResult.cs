// Part of the stand-in for the UI library's PDF document model: the outcome of a signature check.
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Telerik.Windows.Documents.Fixed.Model.DigitalSignatures
{
    public class SignatureValidationResult
    {
        public string SignatureName { get; internal set; }

        public bool IsCertificateValid { get; internal set; }

        public bool IsDocumentModified { get; internal set; }

        public string SignerInformation { get; internal set; }

        public IEnumerable<X509ChainElement> CertificatesChainElements { get; internal set; }
    }
}
