// Part of the stand-in for the UI library's PDF document model: the place of a signature field.
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public class SignatureWidget : Widget
    {
        public SignatureWidget(FormField field, Rect rect)
            : base(field, rect)
        {
        }
    }
}
