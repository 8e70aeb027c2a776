// Part of the stand-in for the UI library's PDF document model: a drawn image.
using Telerik.Windows.Documents.Fixed.Model.Content;
using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;
using Matrix = Telerik.Windows.Documents.Core.Data.Matrix;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    // Drawn into the unit square, which its matrix takes to the page.
    internal class Image : IContentElement
    {
        public Image(ResourceKey imageSourceKey, ImageSource source, Matrix transformMatrix)
        {
            this.ImageSourceKey = imageSourceKey;
            this.Source = source;
            this.TransformMatrix = transformMatrix;
        }

        public ContentElementTypeOld Type
        {
            get { return ContentElementTypeOld.Image; }
        }

        public ResourceKey ImageSourceKey { get; private set; }

        public ImageSource Source { get; private set; }

        public Matrix TransformMatrix { get; private set; }
    }
}
