// Part of the stand-in for the UI library's PDF document model: finds text page by page from a position.
using System;
using System.Globalization;
using Telerik.Windows.Documents.Fixed.Text;

namespace Telerik.Windows.Documents.Fixed.Search
{
    internal static class KMPTextSearch
    {
        // Searches forward from the position to the end of the document, and then from the start.
        public static SearchResult FindNext(TextDocument document, TextPosition start, string text, bool caseSensitive, bool wholeWordsOnly)
        {
            return Find(document, start, text, caseSensitive, wholeWordsOnly, true);
        }

        public static SearchResult FindPrevious(TextDocument document, TextPosition start, string text, bool caseSensitive, bool wholeWordsOnly)
        {
            return Find(document, start, text, caseSensitive, wholeWordsOnly, false);
        }

        private static SearchResult Find(TextDocument document, TextPosition start, string text, bool caseSensitive, bool wholeWordsOnly, bool forward)
        {
            int pages = document.PageCount;
            if (pages == 0 || string.IsNullOrEmpty(text))
            {
                return SearchResult.NotFound;
            }

            int startPage = start.Page == null ? 0 : start.Page.PageNo - 1;
            int startIndex = start.Page == null ? 0 : start.Index;
            for (int step = 0; step <= pages; step++)
            {
                int p = ((forward ? startPage + step : startPage - step) % pages + pages) % pages;
                TextPage page = document.GetTextPage(p);
                string pageText = page.Text;
                int index = -1;
                if (forward)
                {
                    int from = step == 0 ? startIndex : 0;
                    index = IndexOf(pageText, text, from, caseSensitive, wholeWordsOnly);
                    if (index < 0 && step == pages)
                    {
                        break;
                    }
                }
                else
                {
                    int before = step == 0 ? startIndex : pageText.Length;
                    index = LastIndexOf(pageText, text, before, caseSensitive, wholeWordsOnly);
                }

                if (index >= 0)
                {
                    var first = new TextPosition(start);
                    first.MoveTo(page, index);
                    var last = new TextPosition(start);
                    last.MoveTo(page, index + text.Length);
                    return new SearchResult(new TextRange(first, last), pageText.Substring(index, text.Length));
                }
            }

            return SearchResult.NotFound;
        }

        private static int IndexOf(string pageText, string text, int from, bool caseSensitive, bool wholeWordsOnly)
        {
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int i = pageText.IndexOf(text, Math.Min(from, pageText.Length), comparison); i >= 0; i = pageText.IndexOf(text, i + 1, comparison))
            {
                if (!wholeWordsOnly || IsWholeWord(pageText, i, text.Length))
                {
                    return i;
                }
            }

            return -1;
        }

        private static int LastIndexOf(string pageText, string text, int before, bool caseSensitive, bool wholeWordsOnly)
        {
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int i = before - text.Length; i >= 0; i--)
            {
                if (string.Compare(pageText, i, text, 0, text.Length, comparison) == 0 && (!wholeWordsOnly || IsWholeWord(pageText, i, text.Length)))
                {
                    return i;
                }
            }

            return -1;
        }

        private static bool IsWholeWord(string pageText, int index, int length)
        {
            return (index == 0 || !char.IsLetterOrDigit(pageText[index - 1])) && (index + length >= pageText.Length || !char.IsLetterOrDigit(pageText[index + length]));
        }
    }
}
