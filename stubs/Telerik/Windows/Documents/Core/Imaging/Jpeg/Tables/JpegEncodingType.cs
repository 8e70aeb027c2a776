// Part of the stand-in for the UI library's PDF document model: how a JPEG image was encoded, as its start-of-frame marker says.
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables
{
    internal enum JpegEncodingType
    {
        BaselineDct,
        ExtendedDct,
        ProgressiveDct,
        Lossless
    }
}
