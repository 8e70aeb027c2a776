// Part of the stand-in for the UI library's PDF document model: what the viewer reaches through a document: its reader, text and search.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs;
using Telerik.Windows.Documents.Fixed.Search;
using Telerik.Windows.Documents.Fixed.Text;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal class RadFixedDocumentInternal
    {
        public RadFixedDocumentInternal(RadFixedDocument publicDocument)
        {
            this.PublicDocument = publicDocument;
            this.TextDocument = new TextDocument(publicDocument);
            this.TextSearch = new TextSearch(publicDocument);
        }

        public event EventHandler<AnnotationEventArgs> AnnotationClicked;

        public RadFixedDocument PublicDocument { get; private set; }

        public PdfFormatProvider FormatProvider { get; set; }

        public TextDocument TextDocument { get; private set; }

        public TextSearch TextSearch { get; private set; }

        public void OnAnnotationClicked(object sender, AnnotationEventArgs e)
        {
            if (this.AnnotationClicked != null)
            {
                this.AnnotationClicked(sender, e);
            }
        }
    }
}
