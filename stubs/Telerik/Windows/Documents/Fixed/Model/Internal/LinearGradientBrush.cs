// Part of the stand-in for the UI library's old PDF reader: a gradient along the line from a start point to an end point.
using System.Windows;
using Telerik.Windows.Documents.Core.Imaging;
using Matrix = Telerik.Windows.Documents.Core.Data.Matrix;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal class LinearGradientBrush : GradientBrush
    {
        public LinearGradientBrush(Color startColor, Color endColor, Point startPoint, Point endPoint, bool extendStart, bool extendEnd, Color background, Matrix transform, Rect? boundingBox)
        {
            this.StartColor = startColor;
            this.EndColor = endColor;
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
            this.ExtendStart = extendStart;
            this.ExtendEnd = extendEnd;
            this.Background = background;
            this.Transform = transform;
            this.BoundingBox = boundingBox;
        }

        public Color StartColor { get; private set; }

        public Color EndColor { get; private set; }

        public Point StartPoint { get; private set; }

        public Point EndPoint { get; private set; }

        public bool ExtendStart { get; private set; }

        public bool ExtendEnd { get; private set; }

        public Color Background { get; private set; }

        public Matrix Transform { get; private set; }

        public Rect? BoundingBox { get; private set; }
    }
}
