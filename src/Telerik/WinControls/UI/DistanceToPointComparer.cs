/*
 * Orders points by their distance from ReferencePoint. Squared lengths are compared instead of
 * distances, which keeps the same order without square roots. For example, with reference (0,0),
 * comparing (3,4) with (1,1) compares 25 with 2 and returns 1. Identical points, or squared
 * distances within 1e-6 of each other, compare as equal.
 */
using System;
using System.Collections.Generic;

using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI
{
    public class DistanceToPointComparer : IComparer<Point>
    {
        public DistanceToPointComparer(Point referencePoint)
        {
            this.ReferencePoint = referencePoint;
        }

        public Point ReferencePoint { get; set; }

        public int Compare(Point x, Point y)
        {
            if (x == y)
            {
                return 0;
            }

            var deltaX = Utils.Delta(this.ReferencePoint, x);
            var xLengthSquared = deltaX.LengthSquared;
            var deltaY = Utils.Delta(this.ReferencePoint, y);
            var yLengthSquared = deltaY.LengthSquared;

            if (Math.Abs(xLengthSquared - yLengthSquared) < 1e-6)
            {
                return 0;
            }

            return xLengthSquared < yLengthSquared ? -1 : 1;
        }
    }
}
