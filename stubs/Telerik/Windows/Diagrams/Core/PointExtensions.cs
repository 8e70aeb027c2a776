// Part of the stand-in for the UI library's diagram: extension helpers on points, sizes and rectangles (rotation, invariant text, position) and on any object (one-item list, cast).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telerik.Windows.Diagrams.Core
{
    public static class PointExtensions
    {
        public static Point Rotate(this Point point, Point pivot, double angle)
        {
            if (Math.Abs(angle) < Utils.Epsilon)
            {
                return point;
            }

            double radians = angle * Math.PI / 180;
            double cos = Math.Cos(radians);
            double sin = Math.Sin(radians);
            double dx = point.X - pivot.X;
            double dy = point.Y - pivot.Y;
            return new Point(pivot.X + (dx * cos) - (dy * sin), pivot.Y + (dx * sin) + (dy * cos));
        }

        public static Point Substract(Point point1, Point point2)
        {
            return point1.Substract(point2);
        }

        public static bool IsNanOrInfinity(this double value)
        {
            return Utils.IsNanOrInfinity(value);
        }

        public static bool IsNanOrInfinity(this Point point)
        {
            return Utils.IsNanOrInfinity(point.X) || Utils.IsNanOrInfinity(point.Y);
        }

        public static double NormalizeAngle(this double angle)
        {
            return Utils.CoerceAngle(angle);
        }

        public static double ToRadians(this double angle)
        {
            return angle * Math.PI / 180;
        }

        public static string ToHexColor(this System.Drawing.Color color)
        {
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", color.A, color.R, color.G, color.B);
        }

        public static Point Position(this Rect rect)
        {
            return new Point(rect.X, rect.Y);
        }

        public static string ToInvariant(this Point point)
        {
            return point.X.ToString(CultureInfo.InvariantCulture) + ";" + point.Y.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToInvariant(this Size size)
        {
            return size.Width.ToString(CultureInfo.InvariantCulture) + ";" + size.Height.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToInvariant(this System.Drawing.SizeF size)
        {
            return size.Width.ToString(CultureInfo.InvariantCulture) + ";" + size.Height.ToString(CultureInfo.InvariantCulture);
        }

        public static T ToEnum<T>(this object value)
            where T : struct
        {
            T result;
            return value != null && Enum.TryParse(value.ToString(), true, out result) ? result : default(T);
        }

        public static string ToInvariant(this double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static Point? ToPoint(this string value)
        {
            Size? size = value.ToSize();
            return size.HasValue ? new Point(size.Value.Width, size.Value.Height) : (Point?)null;
        }

        public static Size? ToSize(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            string[] parts = value.Split(';');
            double x;
            double y;
            if (parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
            {
                return new Size(x, y);
            }

            return null;
        }

        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }

        public static T As<T>(this object item)
            where T : class
        {
            return item as T;
        }
    }
}
