// Part of the stand-in for the UI library's diagram: a list of points.
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public class PointCollection : List<Point>
    {
        public PointCollection()
        {
        }

        public PointCollection(IEnumerable<Point> points)
            : base(points)
        {
        }
    }
}
