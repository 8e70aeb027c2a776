// Part of the stand-in for the UI library's PDF document model: a straight segment.
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }
}
