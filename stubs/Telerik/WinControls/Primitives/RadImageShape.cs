// Part of the stand-in for the UI library: an image used as a background shape, stretched over the rectangle it paints.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.Primitives
{
    public class RadImageShape
    {
        public Image Image { get; set; }

        public Padding Margins { get; set; }

        public void Paint(Graphics graphics, RectangleF bounds)
        {
            if (this.Image == null || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }

            Padding m = this.Margins;
            graphics.DrawImage(this.Image, new RectangleF(bounds.X - m.Left, bounds.Y - m.Top, bounds.Width + m.Horizontal, bounds.Height + m.Vertical));
        }
    }
}
