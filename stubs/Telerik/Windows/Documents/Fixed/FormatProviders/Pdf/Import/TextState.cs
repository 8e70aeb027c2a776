// Part of the stand-in for the UI library's PDF document model: the text state the operators change.
using System.Windows.Media;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal class TextState
    {
        public TextState()
        {
            this.TextMatrix = Matrix.Identity;
            this.TextLineMatrix = Matrix.Identity;
            this.FontSize = 1;
        }

        public Matrix TextMatrix { get; set; }

        public Matrix TextLineMatrix { get; set; }

        public double TextLead { get; set; }

        public double FontSize { get; set; }

        public double? HorizontalScaling { get; set; }

        public double CharacterSpacing { get; set; }

        public double WordSpacing { get; set; }
    }
}
