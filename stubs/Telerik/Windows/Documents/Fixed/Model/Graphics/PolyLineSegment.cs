// Part of the stand-in for the UI library's PDF document model: straight segments through several points.
using System.Collections.Generic;
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal class PolyLineSegment : PathSegment
    {
        public PolyLineSegment()
        {
            this.Points = new List<Point>();
        }

        public List<Point> Points { get; private set; }
    }
}
