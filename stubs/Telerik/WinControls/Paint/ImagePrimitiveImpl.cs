// Part of the stand-in for the UI library: paints an element's image in its rectangle by layout and alignment.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.Paint
{
    public class ImagePrimitiveImpl
    {
        private readonly IImageElement element;

        public ImagePrimitiveImpl(IImageElement element)
        {
            this.element = element;
        }

        public void PaintImage(IGraphics graphics, Image image, RectangleF rectangle, ImageLayout layout, ContentAlignment alignment, float opacity, bool flipHorizontally)
        {
            image = image ?? (this.element != null ? this.element.Image : null);
            if (image == null || rectangle.Width <= 0 || rectangle.Height <= 0)
            {
                return;
            }

            graphics.ChangeOpacity(graphics.Opacity * opacity);
            object state = graphics.SaveState();
            try
            {
                graphics.SetClip(Rectangle.Round(rectangle));
                if (layout == ImageLayout.Tile)
                {
                    for (float y = rectangle.Top; y < rectangle.Bottom; y += image.Height)
                    {
                        for (float x = rectangle.Left; x < rectangle.Right; x += image.Width)
                        {
                            graphics.DrawBitmap(image, (int)x, (int)y);
                        }
                    }

                    return;
                }

                Rectangle target = Rectangle.Round(GetImageRectangle(image.Size, rectangle, layout, alignment));
                if (flipHorizontally)
                {
                    graphics.TranslateTransform(target.X * 2 + target.Width, 0);
                    graphics.ScaleTransform(new SizeF(-1f, 1f));
                }

                graphics.DrawBitmap(image, target.X, target.Y, target.Width, target.Height);
            }
            finally
            {
                graphics.RestoreState(state);
                graphics.RestoreOpacity();
            }
        }

        /// <summary>Where an image of that size goes in the rectangle.</summary>
        public static RectangleF GetImageRectangle(Size imageSize, RectangleF rectangle, ImageLayout layout, ContentAlignment alignment)
        {
            SizeF size = imageSize;
            if (layout == ImageLayout.Stretch)
            {
                return rectangle;
            }

            if (layout == ImageLayout.Zoom)
            {
                float factor = Math.Min(rectangle.Width / size.Width, rectangle.Height / size.Height);
                size = new SizeF(size.Width * factor, size.Height * factor);
                alignment = ContentAlignment.MiddleCenter;
            }
            else if (layout == ImageLayout.Center)
            {
                alignment = ContentAlignment.MiddleCenter;
            }

            return LayoutUtils.Align(size, rectangle, alignment);
        }
    }
}
