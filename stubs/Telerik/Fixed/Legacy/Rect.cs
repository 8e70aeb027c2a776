// Part of the stand-in for the UI library's PDF viewer: a rectangle in view or page units.
namespace Telerik.Fixed.Legacy
{
    public struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            this.Left = x;
            this.Top = y;
            this.Width = width;
            this.Height = height;
        }

        public double Left { get; private set; }

        public double Top { get; private set; }

        public double Width { get; private set; }

        public double Height { get; private set; }

        public double Right
        {
            get { return this.Left + this.Width; }
        }

        public double Bottom
        {
            get { return this.Top + this.Height; }
        }

        public void Scale(double scaleX, double scaleY)
        {
            this.Left *= scaleX;
            this.Top *= scaleY;
            this.Width *= scaleX;
            this.Height *= scaleY;
        }

        public static explicit operator System.Drawing.Rectangle(Rect rect)
        {
            return new System.Drawing.Rectangle((int)rect.Left, (int)rect.Top, (int)rect.Width, (int)rect.Height);
        }

        public bool Contains(Point point)
        {
            return point.X >= this.Left && point.X <= this.Right && point.Y >= this.Top && point.Y <= this.Bottom;
        }
    }
}
