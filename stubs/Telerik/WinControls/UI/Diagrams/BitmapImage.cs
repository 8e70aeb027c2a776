// Part of the stand-in for the UI library's diagram: an image source read from a file or stream.
using System;
using System.Drawing;
using System.IO;

namespace Telerik.WinControls.UI.Diagrams
{
    public class BitmapImage
    {
        public BitmapImage()
        {
        }

        public BitmapImage(Uri uriSource)
        {
            this.UriSource = uriSource;
        }

        public BitmapImage(System.Drawing.Image image)
        {
            this.Image = image;
        }

        public Uri UriSource { get; set; }

        public Stream StreamSource { get; set; }

        public System.Drawing.Image Image
        {
            get
            {
                if (this.image == null && this.StreamSource != null)
                {
                    this.image = System.Drawing.Image.FromStream(this.StreamSource);
                }
                else if (this.image == null && this.UriSource != null && this.UriSource.IsFile && File.Exists(this.UriSource.LocalPath))
                {
                    this.image = System.Drawing.Image.FromFile(this.UriSource.LocalPath);
                }

                return this.image;
            }

            set
            {
                this.image = value;
            }
        }

        private System.Drawing.Image image;
    }
}
