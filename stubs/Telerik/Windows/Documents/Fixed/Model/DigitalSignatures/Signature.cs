// Part of the stand-in for the UI library's PDF document model: a signature; checking one is not supported here.
using System;

namespace Telerik.Windows.Documents.Fixed.Model.DigitalSignatures
{
    public class Signature
    {
        public Signature()
        {
            this.Properties = new SignatureDataProperties();
        }

        public SignatureDataProperties Properties { get; private set; }

        // Checking a signature is not supported: there is no result to give.
        public bool TryValidate(SignatureValidationProperties properties, out SignatureValidationResult result)
        {
            result = null;
            return false;
        }
    }
}
