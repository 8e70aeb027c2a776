// Part of the stand-in for the UI library's diagram: a displacement in diagram coordinates.
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public struct Vector
    {
        public Vector(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Length
        {
            get { return Math.Sqrt((this.X * this.X) + (this.Y * this.Y)); }
        }

        public double LengthSquared
        {
            get { return (this.X * this.X) + (this.Y * this.Y); }
        }

        public void Normalize()
        {
            double length = this.Length;
            this.X /= length;
            this.Y /= length;
        }

        public static double AngleBetween(Vector vector1, Vector vector2)
        {
            double sin = (vector1.X * vector2.Y) - (vector2.X * vector1.Y);
            double cos = (vector1.X * vector2.X) + (vector1.Y * vector2.Y);
            return Math.Atan2(sin, cos) * (180 / Math.PI);
        }

        public static Vector operator +(Vector vector1, Vector vector2)
        {
            return new Vector(vector1.X + vector2.X, vector1.Y + vector2.Y);
        }

        public static Vector operator -(Vector vector1, Vector vector2)
        {
            return new Vector(vector1.X - vector2.X, vector1.Y - vector2.Y);
        }

        public static Vector operator -(Vector vector)
        {
            return new Vector(-vector.X, -vector.Y);
        }

        public static Vector operator *(Vector vector, double scalar)
        {
            return new Vector(vector.X * scalar, vector.Y * scalar);
        }

        public static Vector operator *(double scalar, Vector vector)
        {
            return new Vector(vector.X * scalar, vector.Y * scalar);
        }

        public static Vector operator /(Vector vector, double scalar)
        {
            return new Vector(vector.X / scalar, vector.Y / scalar);
        }

        public static double operator *(Vector vector1, Vector vector2)
        {
            return (vector1.X * vector2.X) + (vector1.Y * vector2.Y);
        }

        public static explicit operator Point(Vector vector)
        {
            return new Point(vector.X, vector.Y);
        }

        public static implicit operator System.Windows.Vector(Vector vector)
        {
            return new System.Windows.Vector(vector.X, vector.Y);
        }

        public static implicit operator Vector(System.Windows.Vector vector)
        {
            return new Vector(vector.X, vector.Y);
        }
    }
}
