// Part of the stand-in for the UI library's PDF document model: a geometry of figures in the content of a page.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Core.Shapes
{
    internal class PathGeometry
    {
        public PathGeometry()
        {
            this.Figures = new List<PathFigure>();
        }

        public List<PathFigure> Figures { get; private set; }

        public bool IsEvenOdd { get; set; }

        // Where the geometry goes; only a clip uses it.
        public Telerik.Windows.Documents.Core.Data.Matrix TransformMatrix { get; set; }
    }
}
