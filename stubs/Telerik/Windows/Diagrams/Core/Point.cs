// Part of the stand-in for the UI library's diagram: a point in diagram coordinates.
using System;
using System.Globalization;

namespace Telerik.Windows.Diagrams.Core
{
    public struct Point : IEquatable<Point>
    {
        public Point(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public static Point Empty
        {
            get { return new Point(); }
        }

        public void Offset(double offsetX, double offsetY)
        {
            this.X += offsetX;
            this.Y += offsetY;
        }

        public Point Add(Point point)
        {
            return new Point(this.X + point.X, this.Y + point.Y);
        }

        public Point Substract(Point point)
        {
            return new Point(this.X - point.X, this.Y - point.Y);
        }

        public Point Divide(double value)
        {
            return new Point(this.X / value, this.Y / value);
        }

        public Point Multiply(double value)
        {
            return new Point(this.X * value, this.Y * value);
        }

        public Point Snap(int snapX, int snapY)
        {
            double x = snapX > 0 ? Math.Round(this.X / snapX) * snapX : this.X;
            double y = snapY > 0 ? Math.Round(this.Y / snapY) * snapY : this.Y;
            return new Point(x, y);
        }

        public System.Drawing.PointF ToWinPoint()
        {
            return new System.Drawing.PointF((float)this.X, (float)this.Y);
        }

        public static Point operator +(Point point, Vector vector)
        {
            return new Point(point.X + vector.X, point.Y + vector.Y);
        }

        public static Point operator -(Point point, Vector vector)
        {
            return new Point(point.X - vector.X, point.Y - vector.Y);
        }

        public static Vector operator -(Point point1, Point point2)
        {
            return new Vector(point1.X - point2.X, point1.Y - point2.Y);
        }

        public static bool operator ==(Point point1, Point point2)
        {
            return point1.X == point2.X && point1.Y == point2.Y;
        }

        public static bool operator !=(Point point1, Point point2)
        {
            return !(point1 == point2);
        }

        public static implicit operator System.Windows.Point(Point point)
        {
            return new System.Windows.Point(point.X, point.Y);
        }

        public static implicit operator Point(System.Windows.Point point)
        {
            return new Point(point.X, point.Y);
        }

        public static implicit operator Point(System.Drawing.Point point)
        {
            return new Point(point.X, point.Y);
        }

        public static explicit operator Point(System.Drawing.PointF point)
        {
            return new Point(point.X, point.Y);
        }

        public static implicit operator System.Drawing.PointF(Point point)
        {
            return new System.Drawing.PointF((float)point.X, (float)point.Y);
        }

        public static explicit operator Vector(Point point)
        {
            return new Vector(point.X, point.Y);
        }

        public bool Equals(Point other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Point && this == (Point)obj;
        }

        public override int GetHashCode()
        {
            return this.X.GetHashCode() ^ this.Y.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1}", this.X, this.Y);
        }

        public static Point Parse(string source)
        {
            string[] parts = source.Split(',', ';', ' ');
            return new Point(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }
}
