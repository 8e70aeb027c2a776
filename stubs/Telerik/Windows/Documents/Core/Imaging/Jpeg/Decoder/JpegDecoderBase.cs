// Part of the stand-in for the UI library's PDF document model: base of the JPEG decoders.
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Decoder
{
    internal abstract class JpegDecoderBase
    {
    }
}
