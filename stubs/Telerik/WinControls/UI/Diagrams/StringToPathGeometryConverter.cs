// Part of the stand-in for the UI library's diagram: reads path markup (M, L, H, V, C, Z and their relative forms) into a path geometry of line and curve segments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Telerik.WinControls.UI.Diagrams.MissingTypes;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class StringToPathGeometryConverter
    {
        public object Convert(string path)
        {
            var geometry = new Telerik.WinControls.UI.Diagrams.MissingTypes.PathGeometry();
            if (string.IsNullOrEmpty(path))
            {
                return geometry;
            }

            var tokens = new List<string>();
            foreach (Match match in Regex.Matches(path, @"[A-Za-z]|-?[0-9]*\.?[0-9]+(?:[eE][-+]?[0-9]+)?"))
            {
                tokens.Add(match.Value);
            }

            PathFigure figure = null;
            var current = new Point();
            char command = 'M';
            int i = 0;
            while (i < tokens.Count)
            {
                if (char.IsLetter(tokens[i][0]))
                {
                    command = tokens[i][0];
                    i++;
                    if (command == 'z' || command == 'Z')
                    {
                        if (figure != null)
                        {
                            figure.IsClosed = true;
                            current = figure.StartPoint;
                        }

                        continue;
                    }
                }

                bool relative = char.IsLower(command);
                Func<double> next = () => double.Parse(tokens[i++], CultureInfo.InvariantCulture);
                switch (char.ToUpperInvariant(command))
                {
                    case 'M':
                        current = Offset(relative, current, next(), next());
                        figure = new PathFigure { StartPoint = current };
                        geometry.Figures.Add(figure);
                        command = relative ? 'l' : 'L';
                        break;
                    case 'L':
                        current = Offset(relative, current, next(), next());
                        this.Ensure(ref figure, geometry, current).Segments.Add(new LineSegment { Point = current });
                        break;
                    case 'H':
                        current = new Point(relative ? current.X + next() : next(), current.Y);
                        this.Ensure(ref figure, geometry, current).Segments.Add(new LineSegment { Point = current });
                        break;
                    case 'V':
                        current = new Point(current.X, relative ? current.Y + next() : next());
                        this.Ensure(ref figure, geometry, current).Segments.Add(new LineSegment { Point = current });
                        break;
                    case 'C':
                        Point p1 = Offset(relative, current, next(), next());
                        Point p2 = Offset(relative, current, next(), next());
                        Point p3 = Offset(relative, current, next(), next());
                        this.Ensure(ref figure, geometry, current).Segments.Add(new BezierSegment { Point1 = p1, Point2 = p2, Point3 = p3 });
                        current = p3;
                        break;
                    default:
                        i++;
                        break;
                }
            }

            return geometry;
        }

        private static Point Offset(bool relative, Point current, double x, double y)
        {
            return relative ? new Point(current.X + x, current.Y + y) : new Point(x, y);
        }

        private PathFigure Ensure(ref PathFigure figure, Telerik.WinControls.UI.Diagrams.MissingTypes.PathGeometry geometry, Point start)
        {
            if (figure == null)
            {
                figure = new PathFigure { StartPoint = start };
                geometry.Figures.Add(figure);
            }

            return figure;
        }
    }
}
