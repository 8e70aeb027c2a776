// Part of the stand-in for the UI library's diagram: an affine 2D transform of diagram points.
using System;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public struct Matrix
    {
        private System.Windows.Media.Matrix value;
        private bool isSet;

        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            this.value = new System.Windows.Media.Matrix(m11, m12, m21, m22, offsetX, offsetY);
            this.isSet = true;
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

        private System.Windows.Media.Matrix Value
        {
            get { return this.isSet ? this.value : System.Windows.Media.Matrix.Identity; }
        }

        public void RotateAt(double angle, double centerX, double centerY)
        {
            var m = this.Value;
            m.RotateAt(angle, centerX, centerY);
            this.value = m;
            this.isSet = true;
        }

        public void Scale(double scaleX, double scaleY)
        {
            var m = this.Value;
            m.Scale(scaleX, scaleY);
            this.value = m;
            this.isSet = true;
        }

        public void Translate(double offsetX, double offsetY)
        {
            var m = this.Value;
            m.Translate(offsetX, offsetY);
            this.value = m;
            this.isSet = true;
        }

        public void Invert()
        {
            var m = this.Value;
            m.Invert();
            this.value = m;
            this.isSet = true;
        }

        public Point Transform(Point point)
        {
            return this.Value.Transform((System.Windows.Point)point);
        }

        public void Transform(Point[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = this.Transform(points[i]);
            }
        }

        public static Matrix operator *(Matrix matrix1, Matrix matrix2)
        {
            var m = matrix1.Value * matrix2.Value;
            return new Matrix(m.M11, m.M12, m.M21, m.M22, m.OffsetX, m.OffsetY);
        }
    }
}
