// Part of the stand-in for the UI library's PDF document model: the edits made to an opened document.
using System;
using System.IO;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    // The viewer here edits nothing, so there are never changes to save.
    public class PdfChangesManager
    {
        public bool HasChanges
        {
            get { return false; }
        }

        // Form fields are never read, so none is ever changed.
        public void MarkFieldAsModified(string fieldName)
        {
        }

        public void SaveChanges(Stream destination)
        {
            throw new NotSupportedException("Saving edits to a document is not supported.");
        }
    }
}
