/*
 * Defines four segment kinds derived from PathSegment: a polyline of points, a Bezier given by
 * three points, a line to one point, and an elliptical arc. Most are plain data holders. Only the
 * Bezier can copy and transform itself, and only the arc defines value equality.
 */
using System.Collections.Generic;

using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams.MissingTypes
{
    public sealed class PolyLineSegment : PathSegment
    {
        /// <summary>
        /// Starts as an empty list; the setter swaps the reference instead of copying points.
        /// </summary>
        private List<Point> points = new List<Point>();

        public List<Point> Points
        {
            get
            {
                return this.points;
            }

            set
            {
                this.points = value;
            }
        }
    }

    public sealed class BezierSegment : PathSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
        public Point Point3 { get; set; }

        /// <summary>
        /// Copies the three point properties into a new segment, so a later Transform on either
        /// segment leaves the other unchanged.
        /// </summary>
        public PathSegment Clone()
        {
            var newBezierSegment = new BezierSegment();
            newBezierSegment.Point1 = this.Point1;
            newBezierSegment.Point2 = this.Point2;
            newBezierSegment.Point3 = this.Point3;

            return newBezierSegment;
        }

        /// <summary>
        /// Changes this segment in place by reassigning each point to its mapped value.
        /// </summary>
        public void Transform(Matrix transformMatrix)
        {
            Point1 = transformMatrix.Transform(Point1);
            Point2 = transformMatrix.Transform(Point2);
            Point3 = transformMatrix.Transform(Point3);
        }
    }

    public sealed class LineSegment : PathSegment
    {
        private Point point;

        public Point Point
        {
            get
            {
                return this.point;
            }

            set
            {
                this.point = value;
            }
        }
    }

    public sealed class ArcSegment : PathSegment, System.IEquatable<ArcSegment>
    {
        public Point Point { get; set; }

        public Size Size { get; set; }

        public float RotationAngle { get; set; }

        public bool IsLargeArc { get; set; }

        public SweepDirection SweepDirection { get; set; }

        public float StartAngle { get; set; }

        public ArcSegment()
        {
        }

        /// <summary>
        /// StartAngle is not set here and keeps its default of 0.
        /// </summary>
        public ArcSegment(Point point, Size size, float rotationAngle, bool isLargeArc, SweepDirection sweepDirection)
        {
            this.Point = point;
            this.Size = size;
            this.RotationAngle = rotationAngle;
            this.IsLargeArc = isLargeArc;
            this.SweepDirection = sweepDirection;
        }

        /// <summary>
        /// Uses only Point, to match Equals; the result is 17 * 23 + Point.GetHashCode(), which is
        /// 391 plus that hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            hash = hash * 23 + this.Point.GetHashCode();
            return hash;
        }

        public bool Equals(ArcSegment other)
        {
            if (object.ReferenceEquals(null, other))
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Only the end point is compared, so two arcs with the same Point but different Size,
            // angle or sweep count as equal.
            return this.Point.Equals(other.Point);
        }

        public override bool Equals(object obj)
        {
            // The as cast yields null for null input and for any non-arc object, and either case
            // returns false.
            var otherSegment = obj as ArcSegment;
            if (otherSegment == null)
            {
                return false;
            }

            return this.Equals(otherSegment);
        }
    }
}
