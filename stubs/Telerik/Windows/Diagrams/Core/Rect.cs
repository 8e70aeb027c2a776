// Part of the stand-in for the UI library's diagram: a rectangle in diagram coordinates (empty: no position and negative size).
using System;
using System.Globalization;

namespace Telerik.Windows.Diagrams.Core
{
    public struct Rect : IEquatable<Rect>
    {
        private static readonly Rect empty = new Rect { x = double.PositiveInfinity, y = double.PositiveInfinity, width = double.NegativeInfinity, height = double.NegativeInfinity };

        private double x;
        private double y;
        private double width;
        private double height;

        public Rect(double x, double y, double width, double height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Rect(Point location, Size size)
        {
            if (size.IsEmpty)
            {
                this = empty;
            }
            else
            {
                this.x = location.X;
                this.y = location.Y;
                this.width = size.Width;
                this.height = size.Height;
            }
        }

        public Rect(Point point1, Point point2)
        {
            this.x = Math.Min(point1.X, point2.X);
            this.y = Math.Min(point1.Y, point2.Y);
            this.width = Math.Max(Math.Max(point1.X, point2.X) - this.x, 0);
            this.height = Math.Max(Math.Max(point1.Y, point2.Y) - this.y, 0);
        }

        public Rect(System.Drawing.Rectangle rect)
            : this(rect.X, rect.Y, rect.Width, rect.Height)
        {
        }

        public Rect(Size size)
            : this(new Point(), size)
        {
        }

        public static Rect Empty
        {
            get { return empty; }
        }

        public bool IsEmpty
        {
            get { return this.width < 0; }
        }

        public double X
        {
            get { return this.x; }
            set { this.x = value; }
        }

        public double Y
        {
            get { return this.y; }
            set { this.y = value; }
        }

        public double Width
        {
            get { return this.width; }
            set { this.width = value; }
        }

        public double Height
        {
            get { return this.height; }
            set { this.height = value; }
        }

        public double Left
        {
            get { return this.x; }
        }

        public double Top
        {
            get { return this.y; }
        }

        public double Right
        {
            get { return this.IsEmpty ? double.NegativeInfinity : this.x + this.width; }
        }

        public double Bottom
        {
            get { return this.IsEmpty ? double.NegativeInfinity : this.y + this.height; }
        }

        public Point Location
        {
            get { return new Point(this.x, this.y); }
            set
            {
                this.x = value.X;
                this.y = value.Y;
            }
        }

        public Size Size
        {
            get { return this.IsEmpty ? Size.Empty : new Size(this.width, this.height); }
            set
            {
                if (value.IsEmpty)
                {
                    this = empty;
                }
                else
                {
                    this.width = value.Width;
                    this.height = value.Height;
                }
            }
        }

        public bool Contains(Point point)
        {
            return this.Contains(point.X, point.Y);
        }

        public bool Contains(double px, double py)
        {
            return !this.IsEmpty && px >= this.x && px - this.width <= this.x && py >= this.y && py - this.height <= this.y;
        }

        public void Intersect(Rect rect)
        {
            if (this.IsEmpty || rect.IsEmpty || rect.Left > this.Right || rect.Right < this.Left || rect.Top > this.Bottom || rect.Bottom < this.Top)
            {
                this = empty;
                return;
            }

            double left = Math.Max(this.Left, rect.Left);
            double top = Math.Max(this.Top, rect.Top);
            this.width = Math.Max(Math.Min(this.Right, rect.Right) - left, 0);
            this.height = Math.Max(Math.Min(this.Bottom, rect.Bottom) - top, 0);
            this.x = left;
            this.y = top;
        }

        public void Union(Rect rect)
        {
            if (this.IsEmpty)
            {
                this = rect;
            }
            else if (!rect.IsEmpty)
            {
                double left = Math.Min(this.Left, rect.Left);
                double top = Math.Min(this.Top, rect.Top);
                this.width = Math.Max(this.Right, rect.Right) - left;
                this.height = Math.Max(this.Bottom, rect.Bottom) - top;
                this.x = left;
                this.y = top;
            }
        }

        public void Union(Point point)
        {
            this.Union(new Rect(point, point));
        }

        public static Rect Union(Rect rect1, Rect rect2)
        {
            rect1.Union(rect2);
            return rect1;
        }

        public void Offset(double offsetX, double offsetY)
        {
            this.x += offsetX;
            this.y += offsetY;
        }

        public void Inflate(double width, double height)
        {
            this.x -= width;
            this.y -= height;
            this.width += 2 * width;
            this.height += 2 * height;
            if (this.width < 0 || this.height < 0)
            {
                this = empty;
            }
        }

        public static bool operator ==(Rect rect1, Rect rect2)
        {
            return rect1.x == rect2.x && rect1.y == rect2.y && rect1.width == rect2.width && rect1.height == rect2.height;
        }

        public static bool operator !=(Rect rect1, Rect rect2)
        {
            return !(rect1 == rect2);
        }

        public static implicit operator System.Windows.Rect(Rect rect)
        {
            return rect.IsEmpty ? System.Windows.Rect.Empty : new System.Windows.Rect(rect.x, rect.y, rect.width, rect.height);
        }

        public static implicit operator Rect(System.Windows.Rect rect)
        {
            return rect.IsEmpty ? empty : new Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }

        public static implicit operator System.Drawing.RectangleF(Rect rect)
        {
            return new System.Drawing.RectangleF((float)rect.x, (float)rect.y, (float)rect.width, (float)rect.height);
        }

        public static explicit operator Rect(System.Drawing.RectangleF rect)
        {
            return new Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }

        public static explicit operator System.Drawing.Rectangle(Rect rect)
        {
            return new System.Drawing.Rectangle((int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height);
        }

        public static implicit operator Rect(System.Drawing.Rectangle rect)
        {
            return new Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }

        public bool Equals(Rect other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Rect && this == (Rect)obj;
        }

        public override int GetHashCode()
        {
            return this.x.GetHashCode() ^ this.y.GetHashCode() ^ this.width.GetHashCode() ^ this.height.GetHashCode();
        }

        public override string ToString()
        {
            return this.IsEmpty ? "Empty" : string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", this.x, this.y, this.width, this.height);
        }
    }
}
