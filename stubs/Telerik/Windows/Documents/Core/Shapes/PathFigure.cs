// Part of the stand-in for the UI library's PDF document model: a figure in the content of a page.
using System.Collections.Generic;
using System.Windows;

namespace Telerik.Windows.Documents.Core.Shapes
{
    internal class PathFigure
    {
        public PathFigure()
        {
            this.Segments = new List<PathSegment>();
        }

        public Point StartPoint { get; set; }

        public bool IsClosed { get; set; }

        public List<PathSegment> Segments { get; private set; }
    }
}
