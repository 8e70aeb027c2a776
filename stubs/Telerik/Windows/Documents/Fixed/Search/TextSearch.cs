// Part of the stand-in for the UI library's PDF document model: finds text from the selection or the caret of a document.
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Text;

namespace Telerik.Windows.Documents.Fixed.Search
{
    internal class TextSearch
    {
        private readonly RadFixedDocument document;

        public TextSearch(RadFixedDocument document)
        {
            this.document = document;
        }

        // A found text becomes the selection, so the next search starts after it. The caret moves
        // first: in text selection mode a caret move clears the selection.
        public SearchResult Find(string text, TextSearchOptions options)
        {
            return this.Select(KMPTextSearch.FindNext(this.document.InternalDocument.TextDocument, this.document.CaretPosition, text, options.CaseSensitive, options.WholeWordsOnly));
        }

        public SearchResult FindPrevious(string text, TextSearchOptions options)
        {
            TextPosition start = this.document.CaretPosition;
            if (!this.document.Selection.IsEmpty)
            {
                start = new TextPosition(start);
                for (int i = 0; i < text.Length; i++)
                {
                    start.MoveToPreviousPosition();
                }
            }

            return this.Select(KMPTextSearch.FindPrevious(this.document.InternalDocument.TextDocument, start, text, options.CaseSensitive, options.WholeWordsOnly));
        }

        private SearchResult Select(SearchResult result)
        {
            if (result != SearchResult.NotFound)
            {
                this.document.CaretPosition.MoveToPosition(result.Range.EndPosition);
                this.document.Selection.SetSelection(result.Range.StartPosition, result.Range.EndPosition);
            }

            return result;
        }
    }
}
