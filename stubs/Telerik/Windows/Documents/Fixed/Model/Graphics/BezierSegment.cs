// Part of the stand-in for the UI library's PDF document model: a cubic curve.
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal class BezierSegment : PathSegment
    {
        public Point Point1 { get; set; }

        public Point Point2 { get; set; }

        public Point Point3 { get; set; }
    }
}
