// Part of the stand-in for the UI library's PDF document model: a cubic curve in the content of a page.
using System.Windows;

namespace Telerik.Windows.Documents.Core.Shapes
{
    internal class BezierSegment : PathSegment
    {
        public Point Point1 { get; set; }

        public Point Point2 { get; set; }

        public Point Point3 { get; set; }
    }
}
