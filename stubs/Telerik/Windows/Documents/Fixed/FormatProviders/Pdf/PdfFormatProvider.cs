// Part of the stand-in for the UI library's PDF document model: reads a document through PdfPig.
using System;
using System.IO;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs;
using Telerik.Windows.Documents.Fixed.Model.Internal;
using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;
using UglyToad.PdfPig;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    public class PdfFormatProvider
    {
        // The viewer reads this field by its name to give the document back as a stream.
        private readonly Stream stream;

        public PdfFormatProvider(Stream stream, FormatProviderSettings settings)
        {
            this.stream = stream;
            this.Settings = settings;
            this.ChangesManager = new PdfChangesManager();
        }

        public event EventHandler<OnDocumentExceptionEventArgs> OnException;

        public FormatProviderSettings Settings { get; private set; }

        public PdfChangesManager ChangesManager { get; private set; }

        public Stream GetStream()
        {
            return this.stream;
        }

        // A file PdfPig cannot read gives an empty document and the failure goes to OnException.
        public object Import()
        {
            var document = new RadFixedDocument();
            document.InternalDocument.FormatProvider = this;
            try
            {
                var bytes = new MemoryStream();
                this.stream.Seek(0, SeekOrigin.Begin);
                this.stream.CopyTo(bytes);
                PdfDocument pdf = PdfDocument.Open(bytes.ToArray());
                bool onDemand = this.Settings.ReadingMode == ReadingMode.OnDemand;
                var importer = new PdfPageImporter(pdf, onDemand);
                importer.Import(document);
                document.CacheManager = new PagesCacheManager(importer);
                if (!onDemand)
                {
                    pdf.Dispose();
                }
            }
            catch (Exception exception)
            {
                document.Pages.Clear();
                if (this.OnException == null)
                {
                    throw;
                }

                this.OnException(this, new OnDocumentExceptionEventArgs(exception));
            }

            return document;
        }

        // Form fields are never read, so no widget has a look to remake.
        public void RecalculateWidgetAppearancesOld(string fieldName)
        {
        }

        internal ImageSource GetImageSource(Image image)
        {
            return image.Source;
        }
    }
}
