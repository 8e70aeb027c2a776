// Part of the stand-in for the UI library's PDF document model: a page's content as the renderer draws it.
using Telerik.Windows.Documents.Core.Data;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Internal.Collections;
using Telerik.Windows.Documents.Fixed.Text;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal class RadFixedPageInternal
    {
        public RadFixedPageInternal(RadFixedPage publicPage)
        {
            this.PublicPage = publicPage;
            this.Content = new ContentCollection();
            this.Annotations = new AnnotationCollection();
        }

        public RadFixedPage PublicPage { get; private set; }

        public RadFixedDocumentInternal Document
        {
            get { return this.PublicPage.Document.InternalDocument; }
        }

        public ContentCollection Content { get; private set; }

        public AnnotationCollection Annotations { get; private set; }

        public TextPage TextPage { get; set; }

        // The content is in the file's units with y going up; the page is drawn with y going down.
        public Matrix TransformMatrix
        {
            get { return new Matrix(1, 0, 0, -1, 0, this.PublicPage.ActualHeight); }
        }
    }
}
