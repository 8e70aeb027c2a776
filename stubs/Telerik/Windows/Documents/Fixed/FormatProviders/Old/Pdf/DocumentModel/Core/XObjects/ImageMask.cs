// Part of the stand-in for the UI library's old PDF reader: a mask given as an image of one bit a pixel, of the image's size: where it is 1 the image is not painted.
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Primitives;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects
{
    internal class ImageMask : PdfObjectOld, IMask
    {
        public ImageMask(PdfContentManager contentManager, byte[] data)
            : base(contentManager)
        {
            this.Data = data;
        }

        public byte[] Data { get; private set; }

        // The sample that paints in a stencil image: 0, or 1 when its Decode is [1 0].
        public static int GetUnmaskedColor(XImage image)
        {
            double first;
            return image.Decode != null && image.Decode.TryGetReal(0, out first) && first == 1 ? 1 : 0;
        }

        public SizeI GetMaskedImageSize(XImage image)
        {
            return new SizeI(image.Width.Value, image.Height.Value);
        }
    }
}
