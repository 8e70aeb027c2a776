// Part of the stand-in for the UI library's old PDF reader: a mask given as colour ranges ([min max] per component) that are not painted.
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Compression
{
    internal class ColorKeyMask
    {
        public ColorKeyMask(PdfContentManager contentManager, PdfArrayOld ranges)
        {
            this.Ranges = ranges;
        }

        public PdfArrayOld Ranges { get; private set; }
    }
}
