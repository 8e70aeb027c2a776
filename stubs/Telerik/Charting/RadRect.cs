// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;

namespace Telerik.Charting
{
    /// <summary>A rectangle in the chart's layout space (doubles, mutable like the layout slots that use it).</summary>
    public struct RadRect
    {
        public static readonly RadRect Empty = new RadRect(0, 0, 0, 0);
        public double X;
        public double Y;
        public double Width;
        public double Height;

        public RadRect(double x, double y, double width, double height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public RadRect(double width, double height)
            : this(0, 0, width, height)
        {
        }

        public RadRect(RadPoint point1, RadPoint point2)
        {
            this.X = Math.Min(point1.X, point2.X);
            this.Y = Math.Min(point1.Y, point2.Y);
            this.Width = Math.Abs(point2.X - point1.X);
            this.Height = Math.Abs(point2.Y - point1.Y);
        }

        public double Right { get { return this.X + this.Width; } }
        public double Bottom { get { return this.Y + this.Height; } }
        public RadPoint Location { get { return new RadPoint(this.X, this.Y); } }
        public RadPoint Center { get { return new RadPoint(this.X + this.Width / 2, this.Y + this.Height / 2); } }
        public RadPoint TopLeft { get { return this.Location; } }
        public RadPoint BottomRight { get { return new RadPoint(this.Right, this.Bottom); } }

        public bool IsSizeValid()
        {
            return this.Width > 0 && this.Height > 0 && !double.IsInfinity(this.Width) && !double.IsInfinity(this.Height)
                && !double.IsNaN(this.Width) && !double.IsNaN(this.Height);
        }

        public bool Contains(double x, double y)
        {
            return x >= this.X && x <= this.Right && y >= this.Y && y <= this.Bottom;
        }

        public bool IntersectsWith(RadRect rect)
        {
            return rect.X <= this.Right && rect.Right >= this.X && rect.Y <= this.Bottom && rect.Bottom >= this.Y;
        }

        public RectangleF ToRectangleF()
        {
            return new RectangleF((float)this.X, (float)this.Y, (float)this.Width, (float)this.Height);
        }

        public Rectangle ToRectangle()
        {
            return new Rectangle((int)Math.Round(this.X), (int)Math.Round(this.Y), (int)Math.Round(this.Width), (int)Math.Round(this.Height));
        }

        public static RadRect Round(RadRect rect)
        {
            return new RadRect(Math.Round(rect.X), Math.Round(rect.Y), Math.Round(rect.Width), Math.Round(rect.Height));
        }

        public static bool operator ==(RadRect a, RadRect b)
        {
            return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;
        }

        public static bool operator !=(RadRect a, RadRect b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is RadRect && (RadRect)obj == this;
        }

        public override int GetHashCode()
        {
            return this.X.GetHashCode() ^ this.Y.GetHashCode() ^ this.Width.GetHashCode() ^ this.Height.GetHashCode();
        }

        public override string ToString()
        {
            return "{X=" + this.X + ",Y=" + this.Y + ",Width=" + this.Width + ",Height=" + this.Height + "}";
        }
    }
}
