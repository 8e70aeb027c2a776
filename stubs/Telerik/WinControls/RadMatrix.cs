// Part of the stand-in for the UI library: an affine transform of element coordinates (Multiply puts the given transform first; Translate, Scale and RotateAt come after the present one).
using System;
using System.Drawing;

namespace Telerik.WinControls
{
    public struct RadMatrix
    {
        private bool isSet;
        private float m11;
        private float m12;
        private float m21;
        private float m22;
        private float dx;
        private float dy;

        public RadMatrix(float m11, float m12, float m21, float m22, float dx, float dy)
        {
            this.isSet = true;
            this.m11 = m11;
            this.m12 = m12;
            this.m21 = m21;
            this.m22 = m22;
            this.dx = dx;
            this.dy = dy;
        }

        public static RadMatrix Identity
        {
            get { return new RadMatrix(1, 0, 0, 1, 0, 0); }
        }

        public float M11 { get { return this.isSet ? this.m11 : 1; } }

        public float M12 { get { return this.isSet ? this.m12 : 0; } }

        public float M21 { get { return this.isSet ? this.m21 : 0; } }

        public float M22 { get { return this.isSet ? this.m22 : 1; } }

        public float DX { get { return this.isSet ? this.dx : 0; } }

        public float DY { get { return this.isSet ? this.dy : 0; } }

        /// <summary>The turn of the transform in degrees.</summary>
        public float Rotation
        {
            get { return (float)(Math.Atan2(this.M12, this.M11) * 180 / Math.PI); }
        }

        public float ScaleX
        {
            get { return (float)Math.Sqrt((this.M11 * this.M11) + (this.M12 * this.M12)); }
        }

        public float ScaleY
        {
            get { return (float)Math.Sqrt((this.M21 * this.M21) + (this.M22 * this.M22)); }
        }

        public bool IsIdentity
        {
            get { return this.M11 == 1 && this.M12 == 0 && this.M21 == 0 && this.M22 == 1 && this.DX == 0 && this.DY == 0; }
        }

        public void Multiply(RadMatrix first)
        {
            this = Compose(first, this);
        }

        public void Translate(float x, float y)
        {
            this = Compose(this, new RadMatrix(1, 0, 0, 1, x, y));
        }

        public void Scale(float x, float y)
        {
            this = Compose(this, new RadMatrix(x, 0, 0, y, 0, 0));
        }

        public void RotateAt(float angle, PointF center)
        {
            double radians = angle * Math.PI / 180;
            float cos = (float)Math.Cos(radians);
            float sin = (float)Math.Sin(radians);
            this.Translate(-center.X, -center.Y);
            this = Compose(this, new RadMatrix(cos, sin, -sin, cos, 0, 0));
            this.Translate(center.X, center.Y);
        }

        public void Invert()
        {
            float det = (this.M11 * this.M22) - (this.M12 * this.M21);
            if (det == 0)
            {
                return;
            }

            float n11 = this.M22 / det;
            float n12 = -this.M12 / det;
            float n21 = -this.M21 / det;
            float n22 = this.M11 / det;
            float ndx = -((this.DX * n11) + (this.DY * n21));
            float ndy = -((this.DX * n12) + (this.DY * n22));
            this = new RadMatrix(n11, n12, n21, n22, ndx, ndy);
        }

        public PointF TransformPoint(PointF point)
        {
            return new PointF((point.X * this.M11) + (point.Y * this.M21) + this.DX, (point.X * this.M12) + (point.Y * this.M22) + this.DY);
        }

        public void TransformPoints(PointF[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = this.TransformPoint(points[i]);
            }
        }

        public RectangleF TransformRectangle(RectangleF rect)
        {
            PointF[] corners =
            {
                this.TransformPoint(new PointF(rect.Left, rect.Top)),
                this.TransformPoint(new PointF(rect.Right, rect.Top)),
                this.TransformPoint(new PointF(rect.Right, rect.Bottom)),
                this.TransformPoint(new PointF(rect.Left, rect.Bottom))
            };
            float left = Math.Min(Math.Min(corners[0].X, corners[1].X), Math.Min(corners[2].X, corners[3].X));
            float top = Math.Min(Math.Min(corners[0].Y, corners[1].Y), Math.Min(corners[2].Y, corners[3].Y));
            float right = Math.Max(Math.Max(corners[0].X, corners[1].X), Math.Max(corners[2].X, corners[3].X));
            float bottom = Math.Max(Math.Max(corners[0].Y, corners[1].Y), Math.Max(corners[2].Y, corners[3].Y));
            return RectangleF.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// The transform that applies first, then second.
        /// </summary>
        private static RadMatrix Compose(RadMatrix first, RadMatrix second)
        {
            return new RadMatrix(
                (first.M11 * second.M11) + (first.M12 * second.M21),
                (first.M11 * second.M12) + (first.M12 * second.M22),
                (first.M21 * second.M11) + (first.M22 * second.M21),
                (first.M21 * second.M12) + (first.M22 * second.M22),
                (first.DX * second.M11) + (first.DY * second.M21) + second.DX,
                (first.DX * second.M12) + (first.DY * second.M22) + second.DY);
        }
    }
}
