// Part of the stand-in for the UI library's PDF document model: found text.
using Telerik.Windows.Documents.Fixed.Text;

namespace Telerik.Windows.Documents.Fixed.Search
{
    public class SearchResult
    {
        public static readonly SearchResult NotFound = new SearchResult(null, null);

        public SearchResult(TextRange range, string result)
        {
            this.Range = range;
            this.Result = result;
        }

        public TextRange Range { get; private set; }

        public string Result { get; private set; }
    }
}
