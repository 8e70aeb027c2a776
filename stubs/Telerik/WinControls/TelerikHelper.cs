// Part of the stand-in for the UI library: helpers for theme names and images stored as text.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Telerik.WinControls
{
    public static class TelerikHelper
    {
        public static bool IsDarkTheme(string themeName)
        {
            return !string.IsNullOrEmpty(themeName) && (themeName.IndexOf("Dark", StringComparison.OrdinalIgnoreCase) >= 0 || themeName.IndexOf("Black", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public static bool IsMaterialTheme(string themeName)
        {
            return !string.IsNullOrEmpty(themeName) && themeName.StartsWith("Material", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The image as base64 PNG text, or an empty string for no image.</summary>
        public static string ImageToString(Image image)
        {
            if (image == null)
            {
                return string.Empty;
            }

            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static Image ImageFromString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text)))
            {
                return new Bitmap(Image.FromStream(stream));
            }
        }
    }
}
