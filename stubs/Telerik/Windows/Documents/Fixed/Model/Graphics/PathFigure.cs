// Part of the stand-in for the UI library's PDF document model: a figure: a start point and segments.
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal class PathFigure
    {
        public PathFigure()
        {
            this.Segments = new PathSegmentCollection();
        }

        public Point StartPoint { get; set; }

        public bool IsClosed { get; set; }

        public PathSegmentCollection Segments { get; private set; }
    }
}
