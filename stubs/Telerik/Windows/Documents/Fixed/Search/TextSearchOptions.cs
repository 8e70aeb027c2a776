// Part of the stand-in for the UI library's PDF document model: how text is matched.
namespace Telerik.Windows.Documents.Fixed.Search
{
    public class TextSearchOptions
    {
        public TextSearchOptions(bool caseSensitive, bool wholeWordsOnly)
        {
            this.CaseSensitive = caseSensitive;
            this.WholeWordsOnly = wholeWordsOnly;
        }

        public static TextSearchOptions Default
        {
            get { return new TextSearchOptions(false, false); }
        }

        public bool CaseSensitive { get; private set; }

        public bool WholeWordsOnly { get; private set; }
    }
}
