// Part of the stand-in for the UI library's old PDF reader: makes the pixel containers an image is decoded into.
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.InternalStructures
{
    internal static class PixelContainerFactory
    {
        // Filled as the image is read.
        public static PixelContainer GetStencilImagePixelContainer(int width, int height, Color stencilColor, Color backgroundColor)
        {
            return new MonochromePixelContainer(stencilColor, backgroundColor);
        }

        // Every pixel transparent, to be set by index.
        public static PixelContainer GetMaskedImagePixelContainer(int width, int height)
        {
            var container = new PixelContainer();
            for (int i = 0; i < width * height; i++)
            {
                container.Add(Color.Transparent);
            }

            return container;
        }
    }
}
