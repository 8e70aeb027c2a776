// Part of the stand-in for the UI library's PDF document model: a straight segment in the content of a page.
using System.Windows;

namespace Telerik.Windows.Documents.Core.Shapes
{
    internal class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }
}
