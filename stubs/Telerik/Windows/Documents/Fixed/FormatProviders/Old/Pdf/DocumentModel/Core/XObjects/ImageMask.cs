// Part of the stand-in for the UI library's old PDF reader: a mask given as an image of one bit a pixel.
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects
{
    internal class ImageMask
    {
        public ImageMask(PdfContentManager contentManager, byte[] data)
        {
            this.Data = data;
        }

        public byte[] Data { get; private set; }
    }
}
