// Part of the stand-in for the UI library's PDF document model: the fields of a form.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class FormFieldCollection : List<FormField>
    {
    }
}
