// Part of the stand-in for the UI library: the panel inside a text element that places its image and text.
using System.Drawing;

namespace Telerik.WinControls.Layouts
{
    public class ImageAndTextLayoutPanel : LayoutPanel
    {
        public ContentAlignment TextAlignment { get; set; }

        public ContentAlignment ImageAlignment { get; set; }
    }
}
