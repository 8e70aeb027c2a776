// Part of the stand-in for the UI library's PDF document model: an image kept as encoded bytes.
namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal class JpegImageSource : ImageSource
    {
        public JpegImageSource(int width, int height, byte[] data)
            : base(width, height)
        {
            this.Data = data;
        }

        public byte[] Data { get; private set; }

        public override ImageDataType ImageDataType
        {
            get { return ImageDataType.Jpeg; }
        }
    }
}
