// Part of the stand-in for the UI library: an element that shows an image (by image, index or key).
using System.Drawing;

namespace Telerik.WinControls.Primitives
{
    public interface IImageElement
    {
        Image Image { get; set; }

        int ImageIndex { get; set; }

        string ImageKey { get; set; }
    }
}
