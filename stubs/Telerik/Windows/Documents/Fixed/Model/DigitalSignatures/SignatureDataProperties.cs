// Part of the stand-in for the UI library's PDF document model: what a signature says of itself.
using System;

namespace Telerik.Windows.Documents.Fixed.Model.DigitalSignatures
{
    public class SignatureDataProperties
    {
        public bool HasValidationRequiredProperties { get; set; }

        public DateTime TimeOfSigning { get; set; }
    }
}
