// Part of the stand-in for the UI library's PDF document model: a document encrypted in a way that cannot be read.
using System;

namespace Telerik.Windows.Documents.Fixed.Exceptions
{
    public class NotSupportedEncryptionException : NotSupportedException
    {
        public NotSupportedEncryptionException(string message)
            : base(message)
        {
        }
    }
}
