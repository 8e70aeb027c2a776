// Part of the stand-in for the UI library's PDF document model: an affine transform in the order M11 M12 M21 M22 OffsetX OffsetY.
using System.Windows;

namespace Telerik.Windows.Documents.Core.Data
{
    internal struct Matrix
    {
        private System.Windows.Media.Matrix value;

        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            this.value = new System.Windows.Media.Matrix(m11, m12, m21, m22, offsetX, offsetY);
        }

        public static Matrix Identity
        {
            get { return new Matrix(1, 0, 0, 1, 0, 0); }
        }

        public double M11 { get { return this.Value.M11; } }

        public double M12 { get { return this.Value.M12; } }

        public double M21 { get { return this.Value.M21; } }

        public double M22 { get { return this.Value.M22; } }

        public double OffsetX { get { return this.Value.OffsetX; } }

        public double OffsetY { get { return this.Value.OffsetY; } }

        // A default value is the identity, as a new matrix is.
        private System.Windows.Media.Matrix Value
        {
            get { return this.value.IsIdentity || this.value.M11 != 0 || this.value.M12 != 0 || this.value.M21 != 0 || this.value.M22 != 0 || this.value.OffsetX != 0 || this.value.OffsetY != 0 ? this.value : System.Windows.Media.Matrix.Identity; }
        }

        // a * b takes a point through a first, then through b.
        public static Matrix operator *(Matrix a, Matrix b)
        {
            return System.Windows.Media.Matrix.Multiply(a.Value, b.Value);
        }

        public static implicit operator Matrix(System.Windows.Media.Matrix m)
        {
            return new Matrix(m.M11, m.M12, m.M21, m.M22, m.OffsetX, m.OffsetY);
        }

        public static implicit operator System.Windows.Media.Matrix(Matrix m)
        {
            return m.Value;
        }

        public void Scale(double scaleX, double scaleY, double centerX, double centerY)
        {
            var m = this.Value;
            m.ScaleAt(scaleX, scaleY, centerX, centerY);
            this.value = m;
        }

        public void Translate(double offsetX, double offsetY)
        {
            var m = this.Value;
            m.Translate(offsetX, offsetY);
            this.value = m;
        }

        public Point Transform(Point point)
        {
            return this.Value.Transform(point);
        }

        // A length scaled by the transform's mean scale (the square root of its area scale).
        public double Transform(double length)
        {
            var m = this.Value;
            return length * System.Math.Sqrt(System.Math.Abs(m.Determinant));
        }

        public Rect Transform(Rect rect)
        {
            rect.Transform(this.Value);
            return rect;
        }
    }
}
