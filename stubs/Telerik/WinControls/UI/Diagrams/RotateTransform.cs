// Part of the stand-in for the UI library's diagram: a rotation about a centre point.
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class RotateTransform : Transform
    {
        public RotateTransform()
        {
        }

        public RotateTransform(double angle)
        {
            this.Angle = angle;
        }

        public RotateTransform(double angle, double centerX, double centerY)
        {
            this.Angle = angle;
            this.CenterX = centerX;
            this.CenterY = centerY;
        }

        public double Angle { get; set; }

        public double CenterX { get; set; }

        public double CenterY { get; set; }

        public override Matrix Value
        {
            get
            {
                Matrix matrix = Matrix.Identity;
                matrix.RotateAt(this.Angle, this.CenterX, this.CenterY);
                return matrix;
            }
        }

        public Point Transform(Point point)
        {
            return this.Value.Transform(point);
        }

        public Rect TransformBounds(Rect rect)
        {
            if (rect.IsEmpty)
            {
                return rect;
            }

            Matrix matrix = this.Value;
            Rect bounds = Rect.Empty;
            bounds.Union(matrix.Transform(new Point(rect.Left, rect.Top)));
            bounds.Union(matrix.Transform(new Point(rect.Right, rect.Top)));
            bounds.Union(matrix.Transform(new Point(rect.Right, rect.Bottom)));
            bounds.Union(matrix.Transform(new Point(rect.Left, rect.Bottom)));
            return bounds;
        }
    }
}
