// Part of the stand-in for the UI library's PDF document model: text shown by a content stream, where its text matrix put it.
using Telerik.Windows.Documents.Core.Data;

using Telerik.Windows.Documents.Fixed.Model.Content;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal class TextFragment : IContentElement
    {
        public TextFragment(string text, double fontSize, Matrix textMatrix)
        {
            this.Text = text;
            this.FontSize = fontSize;
            this.TextMatrix = textMatrix;
        }

        public ContentElementTypeOld Type
        {
            get { return ContentElementTypeOld.TextFragment; }
        }

        public string Text { get; private set; }

        public double FontSize { get; private set; }

        public Matrix TextMatrix { get; private set; }
    }
}
