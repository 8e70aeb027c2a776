// Part of the stand-in for the UI library (used by its chart).
using System.Drawing;

namespace Telerik.WinControls
{
    /// <summary>An image drawn behind an element, stretched to its rectangle.</summary>
    public class RadImageShape
    {
        public Image Image { get; set; }

        public void Paint(Graphics graphics, RectangleF bounds)
        {
            if (this.Image != null && graphics != null)
            {
                graphics.DrawImage(this.Image, bounds);
            }
        }
    }
}
