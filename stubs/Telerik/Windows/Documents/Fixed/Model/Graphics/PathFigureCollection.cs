// Part of the stand-in for the UI library's PDF document model: the figures of a geometry.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal class PathFigureCollection : List<PathFigure>
    {
        public PathFigure AddPathFigure()
        {
            var figure = new PathFigure();
            this.Add(figure);
            return figure;
        }
    }
}
