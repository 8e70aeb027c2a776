// Part of the stand-in for the UI library's PDF document model: how an image's data is kept.
namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal enum ImageDataType
    {
        // Bytes in a format the drawing library reads itself (JPEG from the file, or PNG).
        Jpeg,
        Decoded
    }
}
