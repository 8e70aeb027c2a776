// Part of the stand-in for the UI library's PDF document model: the place of a check box.
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public class TwoStatesButtonWidget : Widget
    {
        public TwoStatesButtonWidget(FormField field, Rect rect)
            : base(field, rect)
        {
        }
    }
}
