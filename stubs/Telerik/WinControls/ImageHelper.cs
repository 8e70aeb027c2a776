// Part of the stand-in for the UI library's PDF viewer: colour tests and recolouring of images.
using System.Drawing;

namespace Telerik.WinControls
{
    public static class ImageHelper
    {
        // By perceived brightness, below the middle.
        public static bool IsDarkColor(Color color)
        {
            return color.R * 0.299 + color.G * 0.587 + color.B * 0.114 < 128;
        }

        // Every pixel takes the colour and keeps its own transparency.
        public static Image ChangeImagePixels(Image image, Color color)
        {
            if (image == null)
            {
                return null;
            }

            var bitmap = new Bitmap(image);
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    bitmap.SetPixel(x, y, Color.FromArgb(bitmap.GetPixel(x, y).A, color));
                }
            }

            return bitmap;
        }
    }
}
