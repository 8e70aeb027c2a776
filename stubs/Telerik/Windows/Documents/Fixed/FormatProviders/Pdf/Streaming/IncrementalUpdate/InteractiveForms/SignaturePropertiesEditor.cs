// Part of the stand-in for the UI library's PDF document model: sets a signature field's value and look: not supported here.
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms
{
    public class SignaturePropertiesEditor : IDisposable
    {
        public void SetValue(X509Certificate2 certificate)
        {
            throw new NotSupportedException("Signing documents is not supported.");
        }

        public void SetAppearance(List<FormSource> appearances)
        {
            throw new NotSupportedException("Signing documents is not supported.");
        }

        public void Dispose()
        {
        }
    }
}
