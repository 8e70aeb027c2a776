// Part of the stand-in for the UI library's PDF document model: colour spaces of JPEG 2000 images.
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg2000
{
    internal enum Jpeg2000ColorSpace
    {
        Unknown,
        Gray,
        Rgb,
        Cmyk,
        YCbCr
    }
}
