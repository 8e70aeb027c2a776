// Part of the stand-in for the UI library's PDF document model: the place of one option of a radio button field.
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public class RadioButtonWidget : TwoStatesButtonWidget
    {
        public RadioButtonWidget(FormField field, Rect rect, RadioOption option)
            : base(field, rect)
        {
            this.Option = option;
        }

        public RadioOption Option { get; private set; }
    }
}
