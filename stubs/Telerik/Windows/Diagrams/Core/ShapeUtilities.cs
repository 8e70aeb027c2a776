// Part of the stand-in for the UI library's diagram: helpers on shapes: the connector a connection end uses.
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public static class ShapeUtilities
    {
        public const string AutoConnectorName = "Auto";

        /// <summary>
        /// The connector of the shape (other than the automatic one) nearest the point.
        /// </summary>
        public static IConnector GetNearestConnector(IShape shape, Point point)
        {
            if (shape == null)
            {
                return null;
            }

            return shape.Connectors.Where(c => c.Name != AutoConnectorName).OrderBy(c => Utils.Delta(c.AbsolutePosition, point).Length).FirstOrDefault()
                ?? shape.Connectors.FirstOrDefault();
        }

        /// <summary>
        /// The side connector facing the point: left or right when the point lies more to the side than
        /// above or below (measured against the shape's width and height), else top or bottom.
        /// </summary>
        public static IConnector GetFacingConnector(IShape shape, Point towards)
        {
            Rect bounds = shape.Bounds;
            Point center = bounds.Center();
            double dx = (towards.X - center.X) / System.Math.Max(bounds.Width, 1);
            double dy = (towards.Y - center.Y) / System.Math.Max(bounds.Height, 1);
            string name = System.Math.Abs(dx) > System.Math.Abs(dy) ? (dx < 0 ? "Left" : "Right") : (dy < 0 ? "Top" : "Bottom");
            return GetConnector(shape, name) ?? GetNearestConnector(shape, towards);
        }

        public static IConnector GetConnector(IShape shape, string name)
        {
            return shape == null ? null : shape.Connectors.FirstOrDefault(c => c.Name == name);
        }

        /// <summary>
        /// Where the line from the shape's centre towards the point leaves the shape's outline (rectangle, or ellipse for the round styles).
        /// </summary>
        public static Point GetGlidingPoint(IShape shape, Point towards)
        {
            Rect bounds = shape.Bounds;
            Point center = bounds.Center();
            double dx = towards.X - center.X;
            double dy = towards.Y - center.Y;
            if (Utils.IsEqual(dx, 0) && Utils.IsEqual(dy, 0))
            {
                return center;
            }

            double a = bounds.Width / 2;
            double b = bounds.Height / 2;
            double t;
            if (shape.GlidingStyle == GlidingStyle.Ellipse)
            {
                t = 1 / System.Math.Sqrt(((dx * dx) / (a * a)) + ((dy * dy) / (b * b)));
            }
            else
            {
                t = System.Math.Min(dx == 0 ? double.MaxValue : a / System.Math.Abs(dx), dy == 0 ? double.MaxValue : b / System.Math.Abs(dy));
            }

            return new Point(center.X + (dx * t), center.Y + (dy * t));
        }
    }
}
