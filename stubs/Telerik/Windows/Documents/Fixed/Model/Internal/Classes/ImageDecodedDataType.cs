// Part of the stand-in for the UI library's PDF document model: how decoded pixels are kept.
namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal enum ImageDecodedDataType
    {
        Colors,
        Bgra,
        Monochrome1
    }
}
