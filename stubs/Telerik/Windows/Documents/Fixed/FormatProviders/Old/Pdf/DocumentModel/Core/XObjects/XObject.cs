// Part of the stand-in for the UI library's old PDF reader: an external object (image or form) read from a stream.
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects
{
    internal abstract class XObject : PdfObjectOld
    {
        protected XObject(PdfContentManager contentManager)
            : base(contentManager)
        {
        }

        public abstract void Load(PdfDataStream stream);
    }
}
