// Part of the stand-in for the UI library's PDF document model: the form of a document.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class AcroForm
    {
        public AcroForm()
        {
            this.FormFields = new FormFieldCollection();
        }

        // The reader does not read forms: the list stays empty.
        public FormFieldCollection FormFields { get; private set; }
    }
}
