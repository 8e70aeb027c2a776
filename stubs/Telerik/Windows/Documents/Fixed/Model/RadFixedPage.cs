// Part of the stand-in for the UI library's PDF document model: a page: its size and content.
using Telerik.Windows.Documents.Fixed.Model.Internal;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedPage
    {
        internal RadFixedPage(RadFixedDocument document, int pageNo, double width, double height)
        {
            this.Document = document;
            this.PageNo = pageNo;
            this.ActualWidth = width;
            this.ActualHeight = height;
            this.InternalRadFixedPage = new RadFixedPageInternal(this);
        }

        public RadFixedDocument Document { get; private set; }

        // One-based, as the viewer shows it.
        public int PageNo { get; private set; }

        public double ActualWidth { get; private set; }

        public double ActualHeight { get; private set; }

        internal RadFixedPageInternal InternalRadFixedPage { get; private set; }

        // The reader gives a page's annotations with its content.
        public bool HasLoadedAnnotations
        {
            get { return true; }
        }

        public void LoadAnnotations()
        {
        }
    }
}
