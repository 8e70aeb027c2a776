// Part of the stand-in for the UI library's diagram: a width and height in diagram coordinates.
using System;
using System.Globalization;

namespace Telerik.Windows.Diagrams.Core
{
    public struct Size : IEquatable<Size>
    {
        private static readonly Size empty = new Size { Width = double.NegativeInfinity, Height = double.NegativeInfinity };

        public Size(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        public double Width { get; set; }

        public double Height { get; set; }

        public static Size Empty
        {
            get { return empty; }
        }

        public bool IsEmpty
        {
            get { return this.Width < 0; }
        }

        public static bool operator ==(Size size1, Size size2)
        {
            return size1.Width == size2.Width && size1.Height == size2.Height;
        }

        public static bool operator !=(Size size1, Size size2)
        {
            return !(size1 == size2);
        }

        public static implicit operator System.Windows.Size(Size size)
        {
            return size.IsEmpty ? System.Windows.Size.Empty : new System.Windows.Size(size.Width, size.Height);
        }

        public static implicit operator Size(System.Windows.Size size)
        {
            return size.IsEmpty ? Empty : new Size(size.Width, size.Height);
        }

        public bool Equals(Size other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Size && this == (Size)obj;
        }

        public override int GetHashCode()
        {
            return this.Width.GetHashCode() ^ this.Height.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1}", this.Width, this.Height);
        }
    }
}
