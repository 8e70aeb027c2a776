// Part of the stand-in for the UI library's old PDF reader: a mask given as colour ranges ([min max] per component): pixels whose samples all fall in them are not painted.
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Primitives;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Compression
{
    internal class ColorKeyMask : PdfObjectOld, IMask
    {
        public ColorKeyMask(PdfContentManager contentManager, PdfArrayOld ranges)
            : base(contentManager)
        {
            this.Ranges = ranges;
        }

        public PdfArrayOld Ranges { get; private set; }

        public SizeI GetMaskedImageSize(XImage image)
        {
            return new SizeI(image.Width.Value, image.Height.Value);
        }
    }
}
