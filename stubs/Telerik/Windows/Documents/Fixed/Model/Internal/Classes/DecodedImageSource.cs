// Part of the stand-in for the UI library's PDF document model: an image kept as pixels.
namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal class DecodedImageSource : ImageSource
    {
        public DecodedImageSource(int width, int height, PixelContainer data)
            : base(width, height)
        {
            this.Data = data;
        }

        public PixelContainer Data { get; private set; }

        public override ImageDataType ImageDataType
        {
            get { return ImageDataType.Decoded; }
        }
    }
}
