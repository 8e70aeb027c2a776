// Part of the stand-in for the UI library's PDF document model: the text between two positions.
namespace Telerik.Windows.Documents.Fixed.Text
{
    public class TextRange
    {
        public TextRange(TextPosition startPosition, TextPosition endPosition)
        {
            this.StartPosition = startPosition;
            this.EndPosition = endPosition;
        }

        public TextPosition StartPosition { get; private set; }

        public TextPosition EndPosition { get; private set; }
    }
}
