// Part of the stand-in for the UI library's PDF document model: a document: its pages, text, selection and caret.
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
using Telerik.Windows.Documents.Fixed.Model.Internal;
using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Documents.Fixed.Text;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedDocument
    {
        public RadFixedDocument()
        {
            this.Pages = new List<RadFixedPage>();
            this.Bookmarks = new BookmarksCollection();
            this.AcroForm = new AcroForm();
            this.InternalDocument = new RadFixedDocumentInternal(this);
            this.CaretPosition = new TextPosition(this);
            this.Selection = new TextSelection(this);
            this.CacheManager = new PagesCacheManager(new PdfPageImporter(null, false));
        }

        public event EventHandler<OnDocumentExceptionEventArgs> OnException;

        public List<RadFixedPage> Pages { get; private set; }

        public BookmarksCollection Bookmarks { get; private set; }

        public AcroForm AcroForm { get; private set; }

        internal RadFixedDocumentInternal InternalDocument { get; private set; }

        public TextPosition CaretPosition { get; private set; }

        public TextSelection Selection { get; private set; }

        // Loads a page's content while it is in use; a document made here holds its content already.
        internal PagesCacheManager CacheManager { get; set; }

        internal void RaiseException(Exception exception)
        {
            if (this.OnException != null)
            {
                this.OnException(this, new OnDocumentExceptionEventArgs(exception));
            }
        }
    }
}
