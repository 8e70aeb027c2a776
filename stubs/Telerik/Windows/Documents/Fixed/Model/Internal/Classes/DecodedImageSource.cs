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

        // An image with no pixels yet.
        public DecodedImageSource(int width, int height)
            : this(width, height, new PixelContainer())
        {
        }

        public PixelContainer Data { get; private set; }

        public override ImageDataType ImageDataType
        {
            get { return ImageDataType.Decoded; }
        }
    }
}
