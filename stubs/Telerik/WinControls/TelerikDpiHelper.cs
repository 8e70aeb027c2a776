// Part of the stand-in for the UI library: scales sizes from 96 dpi to the screen's dpi.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public static class TelerikDpiHelper
    {
        private static SizeF? scaleFactor;

        public static SizeF ScaleFactor
        {
            get
            {
                if (scaleFactor == null)
                {
                    try
                    {
                        using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
                        {
                            scaleFactor = new SizeF(graphics.DpiX / 96f, graphics.DpiY / 96f);
                        }
                    }
                    catch (Exception)
                    {
                        scaleFactor = new SizeF(1f, 1f);
                    }
                }

                return scaleFactor.Value;
            }
        }

        public static int ScaleInt(int value, SizeF scaleFactor)
        {
            return (int)Math.Round(value * scaleFactor.Width);
        }

        public static float ScaleFloat(float value, SizeF scaleFactor)
        {
            return value * scaleFactor.Width;
        }

        public static Size ScaleSize(Size size, SizeF scaleFactor)
        {
            return new Size((int)Math.Round(size.Width * scaleFactor.Width), (int)Math.Round(size.Height * scaleFactor.Height));
        }

        public static SizeF ScaleSize(SizeF size, SizeF scaleFactor)
        {
            return new SizeF(size.Width * scaleFactor.Width, size.Height * scaleFactor.Height);
        }

        public static Padding ScalePadding(Padding padding, SizeF scaleFactor)
        {
            return new Padding((int)Math.Round(padding.Left * scaleFactor.Width), (int)Math.Round(padding.Top * scaleFactor.Height), (int)Math.Round(padding.Right * scaleFactor.Width), (int)Math.Round(padding.Bottom * scaleFactor.Height));
        }
    }
}
