// Part of the stand-in for the UI library's PDF document model: the JPEG decoder: images are decoded by the drawing library here, not scan by scan.
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Decoder
{
    internal class JpegDecoder : JpegDecoderBase
    {
    }
}
