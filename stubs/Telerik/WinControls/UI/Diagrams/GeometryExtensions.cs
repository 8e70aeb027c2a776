// Part of the stand-in for the UI library's diagram: helpers that build geometries.
namespace Telerik.WinControls.UI.Diagrams
{
    public static class GeometryExtensions
    {
        /// <summary>
        /// An ellipse around the centre as four curve segments.
        /// </summary>
        public static Telerik.Windows.Diagrams.Core.Geometry CreateEllipse(Telerik.Windows.Diagrams.Core.Point center, double radiusX, double radiusY)
        {
            const double k = 0.5522847498;
            var geometry = new MissingTypes.PathGeometry();
            var figure = new MissingTypes.PathFigure { StartPoint = new Telerik.Windows.Diagrams.Core.Point(center.X + radiusX, center.Y), IsClosed = true };
            double[,] quarter = { { 1, 0, 0, 1 }, { 0, 1, -1, 0 }, { -1, 0, 0, -1 }, { 0, -1, 1, 0 } };
            for (int i = 0; i < 4; i++)
            {
                double sx = quarter[i, 0];
                double sy = quarter[i, 1];
                double ex = quarter[i, 2];
                double ey = quarter[i, 3];
                figure.Segments.Add(new MissingTypes.BezierSegment
                {
                    Point1 = new Telerik.Windows.Diagrams.Core.Point(center.X + (radiusX * (sx + (k * ex))), center.Y + (radiusY * (sy + (k * ey)))),
                    Point2 = new Telerik.Windows.Diagrams.Core.Point(center.X + (radiusX * (ex + (k * sx))), center.Y + (radiusY * (ey + (k * sy)))),
                    Point3 = new Telerik.Windows.Diagrams.Core.Point(center.X + (radiusX * ex), center.Y + (radiusY * ey))
                });
            }

            geometry.Figures.Add(figure);
            return geometry;
        }
    }
}
