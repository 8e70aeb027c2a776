// Part of the stand-in for the UI library's diagram: small numeric and geometric helpers (comparisons, angles, lines, curves, invariant text).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public static class Utils
    {
        public const double Epsilon = 1e-6;

        public static bool IsNanOrInfinity(double value)
        {
            return double.IsNaN(value) || double.IsInfinity(value);
        }

        public static bool IsNanOrInfinity(Point point)
        {
            return IsNanOrInfinity(point.X) || IsNanOrInfinity(point.Y);
        }

        public static bool IsEqual(double value1, double value2)
        {
            return Math.Abs(value1 - value2) < Epsilon;
        }

        public static double Square(double value)
        {
            return value * value;
        }

        /// <summary>
        /// The step from the first point to the second.
        /// </summary>
        public static Vector Delta(Point point1, Point point2)
        {
            return new Vector(point2.X - point1.X, point2.Y - point1.Y);
        }

        public static Point MiddlePoint(Point point1, Point point2)
        {
            return new Point((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
        }

        public static Point MirrorPoint(Point point, Point center)
        {
            return new Point((2 * center.X) - point.X, (2 * center.Y) - point.Y);
        }

        public static Point Lerp(Point from, Point to, double amount)
        {
            return new Point(from.X + ((to.X - from.X) * amount), from.Y + ((to.Y - from.Y) * amount));
        }

        /// <summary>
        /// The angle of the point around the center in degrees, 0 straight up and growing clockwise.
        /// </summary>
        public static double FindAngle(Point center, Point point)
        {
            double angle = Math.Atan2(point.X - center.X, center.Y - point.Y) * 180 / Math.PI;
            return CoerceAngle(angle);
        }

        public static double CoerceAngle(double angle)
        {
            angle %= 360;
            return angle < 0 ? angle + 360 : angle;
        }

        public static Rect Union(Rect rect1, Rect rect2)
        {
            return Rect.Union(rect1, rect2);
        }

        public static bool AreLinesIntersecting(Point a1, Point a2, Point b1, Point b2, ref Point intersection)
        {
            double d = ((a2.X - a1.X) * (b2.Y - b1.Y)) - ((a2.Y - a1.Y) * (b2.X - b1.X));
            if (Math.Abs(d) < Epsilon)
            {
                return false;
            }

            double u = (((b1.X - a1.X) * (b2.Y - b1.Y)) - ((b1.Y - a1.Y) * (b2.X - b1.X))) / d;
            double v = (((b1.X - a1.X) * (a2.Y - a1.Y)) - ((b1.Y - a1.Y) * (a2.X - a1.X))) / d;
            if (u < 0 || u > 1 || v < 0 || v > 1)
            {
                return false;
            }

            intersection = new Point(a1.X + (u * (a2.X - a1.X)), a1.Y + (u * (a2.Y - a1.Y)));
            return true;
        }

        /// <summary>
        /// The points of a cubic curve given by its four control points, at count even steps.
        /// </summary>
        public static IEnumerable<Point> ApproximateBezierCurve(Point[] points, int count)
        {
            for (int i = 0; i <= count; i++)
            {
                double t = (double)i / count;
                double u = 1 - t;
                yield return new Point(
                    (u * u * u * points[0].X) + (3 * u * u * t * points[1].X) + (3 * u * t * t * points[2].X) + (t * t * t * points[3].X),
                    (u * u * u * points[0].Y) + (3 * u * u * t * points[1].Y) + (3 * u * t * t * points[2].Y) + (t * t * t * points[3].Y));
            }
        }

        public static IEnumerable<XElement> GetChildElements(XElement element)
        {
            return element == null ? Enumerable.Empty<XElement>() : element.Elements();
        }

        public static T ToEnum<T>(object value)
        {
            return (T)Enum.Parse(typeof(T), value.ToString(), true);
        }

        public static string ToInvariant(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToInvariant(IEnumerable<float> values)
        {
            return string.Join(" ", values.Select(v => v.ToString(CultureInfo.InvariantCulture)));
        }

        public static string ToInvariant(IEnumerable<double> values)
        {
            return string.Join(" ", values.Select(v => v.ToString(CultureInfo.InvariantCulture)));
        }

        public static DoubleCollection ToDoubleCollection(string value)
        {
            return DoubleCollection.Parse(value);
        }
    }
}
