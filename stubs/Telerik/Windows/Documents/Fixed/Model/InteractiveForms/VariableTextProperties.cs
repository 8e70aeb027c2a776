// Part of the stand-in for the UI library's PDF document model: how the text of a field is written.
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public class VariableTextProperties
    {
        public VariableTextProperties()
        {
            this.Font = new FontBase("Arial");
            this.Fill = new RgbColor(0, 0, 0);
        }

        public FontBase Font { get; set; }

        // Zero means the text fits the field's height.
        public double FontSize { get; set; }

        public ColorBase Fill { get; set; }
    }
}
