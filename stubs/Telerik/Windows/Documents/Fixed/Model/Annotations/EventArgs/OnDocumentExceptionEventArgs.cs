// Part of the stand-in for the UI library's PDF document model: a failure while reading a document.
using System;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs
{
    public class OnDocumentExceptionEventArgs : System.EventArgs
    {
        public OnDocumentExceptionEventArgs(Exception exception)
        {
            this.DocumentException = exception;
        }

        public Exception DocumentException { get; private set; }
    }
}
