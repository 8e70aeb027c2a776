// Part of the stand-in for the UI library's PDF document model: an image's data.
namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal abstract class ImageSource
    {
        protected ImageSource(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public abstract ImageDataType ImageDataType { get; }
    }
}
