namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Telerik.WinControls.UI.Diagrams;

    /// <summary>
    /// Provides means for <see cref="Item"/>s snapping to each other and linking them with the guidelines when they are in proximity.
    /// </summary>
    public class SnappingEngine
    {
        /// <summary>
        /// Calculates the availability of snapping between the two lists of items.
        /// </summary>
        /// <param name="dynamicItems">The collection of items to snap.</param>
        /// <param name="staticItems">The collection of items to snap to.</param>
        /// <param name="snapDeltaX">The delta on the x-axis to snap the items in.</param>
        /// <param name="snapDeltaY">The delta on the y-axis to snap the items in.</param>
        /// <param name="fallbackSnapping">Used if there are no calculations for a requested axis.</param>
        /// <returns>Returns an object of type SnappingInfo, containing all the information needed to display snap lines and snap the items.</returns>
        internal SnappingInfo CalculateItemsToItemsSnapping(IEnumerable<SnappingItem> dynamicItems, IEnumerable<SnappingItem> staticItems, double snapDeltaX, double snapDeltaY, Point fallbackSnapping)
        {
            // Count() enumerates each sequence once here and again in the loops. With null or
            // empty input the result is Empty, with NaN deltas and no lines.
            if (dynamicItems == null || staticItems == null ||
                dynamicItems.Count() <= 0 || staticItems.Count() <= 0)
            {
                return SnappingInfo.Empty;
            }

            // NaN means no pair has come within range yet. Any comparison with NaN is false, so
            // the IsNaN check is what lets the first candidate in.
            double finalSnappingX = double.NaN;
            double finalSnappingY = double.NaN;

            var lightweightVerticalLines = new List<LightweightSnappingLine>();
            var lightweightHorizontalLines = new List<LightweightSnappingLine>();

            foreach (var itemToSnap in dynamicItems)
            {
                foreach (var staticItem in staticItems)
                {
                    var verticalMatchingInfo = this.GetVerticalMatchingOverride(itemToSnap, staticItem);
                    double absDeltaX = Math.Abs(verticalMatchingInfo.Delta);
                    // The comparison is strict. A pair whose distance equals snapDeltaX exactly
                    // does not snap. A NaN delta also fails this test and is ignored.
                    if (absDeltaX < snapDeltaX)
                    {
                        // Prevent incorrect behavior when in close proximity to more than 1 pair of items.
                        if (absDeltaX < Math.Abs(finalSnappingX) || double.IsNaN(finalSnappingX))
                        {
                            // A strictly closer pair replaces the delta and discards lines
                            // gathered for farther pairs. Shown lines then always belong to the
                            // delta actually applied.
                            finalSnappingX = verticalMatchingInfo.Delta;
                            lightweightVerticalLines.Clear();
                        }

                        // This runs after the update above, so the pair that set a new minimum
                        // adds its own lines too. Other pairs add lines only if their signed delta
                        // matches within Utils.IsEqual. For example, deltas of 3 and then -3 keep
                        // 3, because the second is neither smaller nor equal, so its lines are
                        // dropped.
                        if (Utils.IsEqual(verticalMatchingInfo.Delta, finalSnappingX))
                        {
                            foreach (var matchingPoint in verticalMatchingInfo.MatchingPoints)
                            {
                                var lightweightVerticalLine = new LightweightSnappingLine(matchingPoint, itemToSnap.CurrentBounds, staticItem.CurrentBounds);
                                lightweightVerticalLines.Add(lightweightVerticalLine);
                            }
                        }
                    }

                    var horizontalMatchingInfo = this.GetHorizontalMatchingOverride(itemToSnap, staticItem);
                    double absDeltaY = Math.Abs(horizontalMatchingInfo.Delta);
                    if (absDeltaY < snapDeltaY)
                    {
                        // Prevent incorrect behavior when in close proximity to more than 1 pair of items.
                        if (absDeltaY < Math.Abs(finalSnappingY) || double.IsNaN(finalSnappingY))
                        {
                            finalSnappingY = horizontalMatchingInfo.Delta;
                            lightweightHorizontalLines.Clear();
                        }

                        if (Utils.IsEqual(horizontalMatchingInfo.Delta, finalSnappingY))
                        {
                            foreach (var matchingPoint in horizontalMatchingInfo.MatchingPoints)
                            {
                                var lightweightHorizontalLine = new LightweightSnappingLine(matchingPoint, itemToSnap.CurrentBounds, staticItem.CurrentBounds);
                                lightweightHorizontalLines.Add(lightweightHorizontalLine);
                            }
                        }
                    }
                }
            }

            // Each axis falls back on its own. A match on X does not stop Y from taking
            // fallbackSnapping.Y.
            finalSnappingX = !double.IsNaN(finalSnappingX) ? finalSnappingX : fallbackSnapping.X;
            finalSnappingY = !double.IsNaN(finalSnappingY) ? finalSnappingY : fallbackSnapping.Y;

            var verticalLines = CreateVerticalSnappingLines(lightweightVerticalLines);
            var horizontalLines = CreateHorizontalSnappingLines(lightweightHorizontalLines);

            // Both line sets get the final deltas for both axes. Width and height deltas are NaN,
            // the same as in the returned SnappingInfo.
            verticalLines.ForEach(line => line.ApplySnap(finalSnappingX, finalSnappingY, double.NaN, double.NaN));
            horizontalLines.ForEach(line => line.ApplySnap(finalSnappingX, finalSnappingY, double.NaN, double.NaN));

            var snappingInfo = new SnappingInfo(finalSnappingX, finalSnappingY, double.NaN, double.NaN, verticalLines, horizontalLines);
            return snappingInfo;
        }

        /// <summary>
        /// Gets the matching between the two items in the X axis plane.
        /// </summary>
        /// <param name="itemToSnap">The item whose properties are being checked while snapping.</param>
        /// <param name="staticItem">The item to match with in the X axis plane.</param>
        /// <returns>Returns the result of calculation between the two items in the X axis plane and related information.</returns>
        protected virtual MatchingInfo GetVerticalMatchingOverride(SnappingItem itemToSnap, SnappingItem staticItem)
        {
            // Every branch below overwrites the NaN delta.
            var matchingInfo = new MatchingInfo(double.NaN);

            var deltaLeftLeft = staticItem.CurrentBounds.Left - itemToSnap.CurrentBounds.Left;
            var deltaLeftRight = staticItem.CurrentBounds.Left - itemToSnap.CurrentBounds.Right;
            var deltaRightLeft = staticItem.CurrentBounds.Right - itemToSnap.CurrentBounds.Left;
            var deltaRightRight = staticItem.CurrentBounds.Right - itemToSnap.CurrentBounds.Right;

            // Picks whichever dynamic edge is closer to the static left edge. For example, static
            // Left 100 and dynamic 97..147 give 3 and -47, so deltaLeft is 3. On equal magnitudes
            // the left-to-right delta wins, because the test is strict.
            var deltaLeft = Math.Abs(deltaLeftLeft) < Math.Abs(deltaLeftRight) ? deltaLeftLeft : deltaLeftRight;
            var deltaRight = Math.Abs(deltaRightLeft) < Math.Abs(deltaRightRight) ? deltaRightLeft : deltaRightRight;

            // This is exact equality, not a tolerance. With static 100..150 and dynamic 98..148,
            // both sides give 2, so both static edges become matching points.
            if (deltaLeft == deltaRight)
            {
                matchingInfo.Delta = deltaLeft;
                matchingInfo.AddMatchingPoint(staticItem.CurrentBounds.Left);
                matchingInfo.AddMatchingPoint(staticItem.CurrentBounds.Right);
            }
            else if (Math.Abs(deltaRight) < Math.Abs(deltaLeft))
            {
                matchingInfo.Delta = deltaRight;
                matchingInfo.AddMatchingPoint(staticItem.CurrentBounds.Right);
            }
            else
            {
                matchingInfo.Delta = deltaLeft;
                matchingInfo.AddMatchingPoint(staticItem.CurrentBounds.Left);
            }

            return matchingInfo;
        }

        /// <summary>
        /// Gets the matching between the two items in the Y axis plane.
        /// </summary>
        /// <param name="itemToSnap">The item whose properties are being checked while snapping.</param>
        /// <param name="staticItem">The item to match with in the Y axis plane.</param>
        /// <returns>Returns the result of calculation between the two items in the Y axis plane and related information.</returns>
        protected virtual MatchingInfo GetHorizontalMatchingOverride(SnappingItem itemToSnap, SnappingItem staticItem)
        {
            var matchingInfo = new MatchingInfo(double.NaN);

            var deltaTopTop = staticItem.CurrentBounds.Top - itemToSnap.CurrentBounds.Top;
            var deltaTopBottom = staticItem.CurrentBounds.Top - itemToSnap.CurrentBounds.Bottom;
            var deltaBottomTop = staticItem.CurrentBounds.Bottom - itemToSnap.CurrentBounds.Top;
            var deltaBottomBottom = staticItem.CurrentBounds.Bottom - itemToSnap.CurrentBounds.Bottom;

            // Mirrors the X-axis logic: the closer dynamic edge wins, and ties in magnitude go to
            // top-to-bottom.
            var deltaTop = Math.Abs(deltaTopTop) < Math.Abs(deltaTopBottom) ? deltaTopTop : deltaTopBottom;
            var deltaBottom = Math.Abs(deltaBottomTop) < Math.Abs(deltaBottomBottom) ? deltaBottomTop : deltaBottomBottom;

            // Exact equality again. Equal heights aligned on both edges yield two matching points.
            if (deltaTop == deltaBottom)
            {
                matchingInfo.Delta = deltaTop;
                matchingInfo.AddMatchingPoint(staticItem.CurrentBounds.Top);
                matchingInfo.AddMatchingPoint(staticItem.CurrentBounds.Bottom);
            }
            else if (Math.Abs(deltaBottom) < Math.Abs(deltaTop))
            {
                matchingInfo.Delta = deltaBottom;
                matchingInfo.AddMatchingPoint(staticItem.CurrentBounds.Bottom);
            }
            else
            {
                matchingInfo.Delta = deltaTop;
                matchingInfo.AddMatchingPoint(staticItem.CurrentBounds.Top);
            }

            return matchingInfo;
        }

        private static List<VerticalSnappingLine> CreateVerticalSnappingLines(List<LightweightSnappingLine> lightweightVerticalLines)
        {
            var verticalLines = new List<VerticalSnappingLine>();

            foreach (var lightweightVerticalLine in lightweightVerticalLines)
            {
                // Pairs whose coordinates agree within Utils.IsEqual share one line. Lines keep
                // the order in which their coordinate first appeared.
                var line = verticalLines.FirstOrDefault(l => Utils.IsEqual(l.X, lightweightVerticalLine.Coordinate));

                if (line == null)
                {
                    line = new VerticalSnappingLine(lightweightVerticalLine.Coordinate);
                    verticalLines.Add(line);
                }

                line.AddSnappedPair(lightweightVerticalLine.DynamicBounds, lightweightVerticalLine.StaticBounds);
            }

            return verticalLines;
        }

        private static List<HorizontalSnappingLine> CreateHorizontalSnappingLines(List<LightweightSnappingLine> lightweightHorizontalLines)
        {
            var horizontalLines = new List<HorizontalSnappingLine>();
            foreach (var lightweightHorizontalLine in lightweightHorizontalLines)
            {
                // Same merging by Y coordinate as for the vertical lines.
                var line = horizontalLines.FirstOrDefault(l => Utils.IsEqual(l.Y, lightweightHorizontalLine.Coordinate));

                if (line == null)
                {
                    line = new HorizontalSnappingLine(lightweightHorizontalLine.Coordinate);
                    horizontalLines.Add(line);
                }

                line.AddSnappedPair(lightweightHorizontalLine.DynamicBounds, lightweightHorizontalLine.StaticBounds);
            }

            return horizontalLines;
        }

        /// <summary>
        /// Holds one matching coordinate together with both item bounds until the final delta is
        /// known. Only the pairs that survive are grouped into snapping lines.
        /// </summary>
        private struct LightweightSnappingLine
        {
            public LightweightSnappingLine(double coordinate, Rect dynamicBounds, Rect staticBounds)
                : this()
            {
                this.Coordinate = coordinate;
                this.DynamicBounds = dynamicBounds;
                this.StaticBounds = staticBounds;
            }

            internal double Coordinate { get; private set; }

            internal Rect DynamicBounds { get; private set; }

            internal Rect StaticBounds { get; private set; }
        }

        internal sealed class SnappingInfo
        {
            static SnappingInfo()
            {
                // A shared result for input with nothing to compare. It has NaN deltas and empty
                // lists.
                Empty = new SnappingInfo(double.NaN, double.NaN, double.NaN, double.NaN, null, null);
            }

            internal SnappingInfo(double deltaX, double deltaY, double deltaWidth, double deltaHeight, List<VerticalSnappingLine> verticalSnappingLines, List<HorizontalSnappingLine> horizontalSnappingLines)
            {
                this.DeltaX = deltaX;
                this.DeltaY = deltaY;
                this.DeltaWidth = deltaWidth;
                this.DeltaHeight = deltaHeight;
                // A null list becomes an empty one, so callers can iterate without checking for
                // null.
                this.VerticalSnappingLines = verticalSnappingLines ?? new List<VerticalSnappingLine>();
                this.HorizontalSnappingLines = horizontalSnappingLines ?? new List<HorizontalSnappingLine>();
            }

            internal static SnappingInfo Empty { get; private set; }

            internal double DeltaX { get; private set; }

            internal double DeltaY { get; private set; }

            internal double DeltaWidth { get; private set; }

            internal double DeltaHeight { get; private set; }

            internal List<VerticalSnappingLine> VerticalSnappingLines { get; private set; }

            internal List<HorizontalSnappingLine> HorizontalSnappingLines { get; private set; }
        }
    }
}
