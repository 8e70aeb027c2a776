// Part of the stand-in for the UI library's PDF document model: the segments of a figure.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal class PathSegmentCollection : List<PathSegment>
    {
        public LineSegment AddLineSegment()
        {
            var segment = new LineSegment();
            this.Add(segment);
            return segment;
        }

        public BezierSegment AddBezierSegment()
        {
            var segment = new BezierSegment();
            this.Add(segment);
            return segment;
        }
    }
}
