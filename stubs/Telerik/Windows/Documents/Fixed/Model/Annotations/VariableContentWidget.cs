// Part of the stand-in for the UI library's PDF document model: the place of a text or choice field.
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public class VariableContentWidget : Widget
    {
        public VariableContentWidget(FormField field, Rect rect)
            : base(field, rect)
        {
        }
    }
}
