// Part of the stand-in for the UI library's PDF document model: a painted path.
using System.Collections.Generic;
using Telerik.Windows.Documents.Core.Data;
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Core.Shapes;

using Telerik.Windows.Documents.Fixed.Model.Content;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal class Path : IContentElement
    {
        public Path()
        {
            this.Data = new PathGeometry();
            this.StrokeThickness = 1;
            this.StrokeDashArray = new double[0];
            this.TransformMatrix = Matrix.Identity;
        }

        public ContentElementTypeOld Type
        {
            get { return ContentElementTypeOld.Path; }
        }

        public PathGeometry Data { get; set; }

        public Color Fill { get; set; }

        public Color Stroke { get; set; }

        public bool IsFilled { get; set; }

        public bool IsStroked { get; set; }

        public double StrokeThickness { get; set; }

        public IEnumerable<double> StrokeDashArray { get; set; }

        public Matrix TransformMatrix { get; set; }

        // The operators' geometry as the page content holds it.
        public static Path FromGeometry(Telerik.Windows.Documents.Fixed.Model.Graphics.PathGeometry geometry, Matrix transform)
        {
            var path = new Path { TransformMatrix = transform };
            path.Data.IsEvenOdd = geometry.FillRule == Telerik.Windows.Documents.Fixed.Model.Graphics.FillRule.EvenOdd;
            foreach (var figure in geometry.Figures)
            {
                var target = new PathFigure { StartPoint = figure.StartPoint, IsClosed = figure.IsClosed };
                foreach (var segment in figure.Segments)
                {
                    var bezier = segment as Telerik.Windows.Documents.Fixed.Model.Graphics.BezierSegment;
                    if (bezier != null)
                    {
                        target.Segments.Add(new BezierSegment { Point1 = bezier.Point1, Point2 = bezier.Point2, Point3 = bezier.Point3 });
                    }
                    else
                    {
                        target.Segments.Add(new LineSegment { Point = ((Telerik.Windows.Documents.Fixed.Model.Graphics.LineSegment)segment).Point });
                    }
                }

                path.Data.Figures.Add(target);
            }

            return path;
        }
    }
}
