// Part of the stand-in for the UI library's diagram: the widths of the four sides of a frame.
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public struct Thickness : IEquatable<Thickness>
    {
        public Thickness(double uniformLength)
            : this(uniformLength, uniformLength, uniformLength, uniformLength)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public double Left { get; set; }

        public double Top { get; set; }

        public double Right { get; set; }

        public double Bottom { get; set; }

        public static bool operator ==(Thickness thickness1, Thickness thickness2)
        {
            return thickness1.Left == thickness2.Left && thickness1.Top == thickness2.Top && thickness1.Right == thickness2.Right && thickness1.Bottom == thickness2.Bottom;
        }

        public static bool operator !=(Thickness thickness1, Thickness thickness2)
        {
            return !(thickness1 == thickness2);
        }

        public static implicit operator System.Windows.Forms.Padding(Thickness thickness)
        {
            return new System.Windows.Forms.Padding((int)thickness.Left, (int)thickness.Top, (int)thickness.Right, (int)thickness.Bottom);
        }

        public static implicit operator Thickness(System.Windows.Forms.Padding padding)
        {
            return new Thickness(padding.Left, padding.Top, padding.Right, padding.Bottom);
        }

        public bool Equals(Thickness other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Thickness && this == (Thickness)obj;
        }

        public override int GetHashCode()
        {
            return this.Left.GetHashCode() ^ this.Top.GetHashCode() ^ this.Right.GetHashCode() ^ this.Bottom.GetHashCode();
        }
    }
}
