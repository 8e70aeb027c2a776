// Part of the stand-in for the UI library: the outline shape of an element (the default is its rectangle).
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls
{
    public class ElementShape : Component
    {
        public virtual GraphicsPath CreatePath(Rectangle bounds)
        {
            return this.CreatePath((RectangleF)bounds);
        }

        public virtual GraphicsPath CreatePath(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(bounds);
            return path;
        }

        public virtual GraphicsPath GetElementShape(RadElement element)
        {
            return this.CreatePath(new Rectangle(Point.Empty, element.Size));
        }

        public virtual void Paint(Graphics graphics, RectangleF bounds)
        {
            using (GraphicsPath path = this.CreatePath(bounds))
            {
                graphics.DrawPath(Pens.Black, path);
            }
        }
    }
}
