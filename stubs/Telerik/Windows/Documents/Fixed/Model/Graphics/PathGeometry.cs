// Part of the stand-in for the UI library's PDF document model: a geometry of figures.
namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal class PathGeometry : GeometryBase
    {
        public PathGeometry()
        {
            this.Figures = new PathFigureCollection();
        }

        public PathFigureCollection Figures { get; private set; }

        public FillRule FillRule { get; set; }
    }
}
