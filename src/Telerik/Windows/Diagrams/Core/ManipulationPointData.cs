/*
 * Value type that pairs a point with a manipulation point type. Two instances are equal when X, Y
 * and PointType all match.
 */
using System.Diagnostics;

namespace Telerik.Windows.Diagrams.Core
{
    [DebuggerDisplay("Point={Point.X}/{Point.Y}  Type={PointType}")]
    public struct ManipulationPointData
    {
        /// <summary>
        /// Chaining to this() lets the constructor assign the auto-properties.
        /// </summary>
        public ManipulationPointData(Point point, ManipulationPointType pointType)
            : this()
        {
            this.Point = point;
            this.PointType = pointType;
        }

        public Point Point { get; private set; }

        public ManipulationPointType PointType { get; private set; }

        /// <summary>
        /// Uses the == operator on doubles, so a NaN coordinate never compares equal here.
        /// </summary>
        public static bool operator ==(ManipulationPointData point1, ManipulationPointData point2)
        {
            return point1.Point.X == point2.Point.X
                && point1.Point.Y == point2.Point.Y
                && point1.PointType == point2.PointType;
        }

        public static bool operator !=(ManipulationPointData point1, ManipulationPointData point2)
        {
            return !(point1 == point2);
        }

        /// <summary>
        /// Uses double.Equals, which treats two NaN coordinates as equal, unlike the == operator
        /// above.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is ManipulationPointData))
            {
                return false;
            }

            ManipulationPointData point = (ManipulationPointData)obj;

            if (this.Point.X.Equals(point.Point.X)
                && this.Point.Y.Equals(point.Point.Y))
            {
                return this.PointType == point.PointType;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // XOR of the three parts' hash codes, so values that are equal under Equals get the
            // same hash.
            return this.Point.X.GetHashCode() ^ this.Point.Y.GetHashCode() ^ this.PointType.GetHashCode();
        }
    }
}
