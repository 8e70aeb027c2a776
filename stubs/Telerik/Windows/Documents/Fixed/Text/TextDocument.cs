// Part of the stand-in for the UI library's PDF document model: the text of every page of a document.
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Internal;

namespace Telerik.Windows.Documents.Fixed.Text
{
    internal class TextDocument
    {
        private readonly RadFixedDocument document;

        public TextDocument(RadFixedDocument document)
        {
            this.document = document;
        }

        public int PageCount
        {
            get { return this.document.Pages.Count; }
        }

        public TextPage GetTextPage(RadFixedPageInternal page)
        {
            return page.TextPage;
        }

        public TextPage GetTextPage(int pageIndex)
        {
            return this.document.Pages[pageIndex].InternalRadFixedPage.TextPage;
        }
    }
}
