/*
 * Keeps three lookup tables that map each arrow, common and flowchart shape type to a predefined
 * path outline paired with a gliding style, and builds plain ellipse and rectangle diagram shapes
 * on request. The static constructor fills all three tables once, before any member of the class
 * is first used, so the internal gliding-style lookups always read fully populated tables. Those
 * lookups index straight into the table that matches the enum type of their argument. The two
 * creation methods do not touch the tables: each builds a RadDiagramShape whose Width, Height and
 * Position come from the caller's numbers.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls.UI.Diagrams
{
    /// <summary>
    /// All state lives in the three readonly dictionaries below, and the code shown writes to them
    /// only inside the static constructor.
    /// </summary>
    public static class ShapeFactory
    {
        #region Constants and Static Fields

        /// <summary>
        /// Holds the thirteen arrow entries added in the static constructor.
        /// GetGlidingStyle(ArrowShapeType) reads it through the indexer, so asking for an arrow
        /// type that has no entry here throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<ArrowShapeType, PredefinedGeometry> CachedArrowGeometries =
            new Dictionary<ArrowShapeType, PredefinedGeometry>();

        /// <summary>
        /// Holds the fifteen common-shape entries. It is read the same way by
        /// GetGlidingStyle(CommonShapeType), with the same exception for an unregistered type.
        /// </summary>
        private static readonly Dictionary<CommonShapeType, PredefinedGeometry> CachedCommonGeometries =
            new Dictionary<CommonShapeType, PredefinedGeometry>();

        /// <summary>
        /// Holds the forty-five flowchart entries. It is read by
        /// GetGlidingStyle(FlowChartShapeType), which throws KeyNotFoundException for a type
        /// missing here.
        /// </summary>
        private static readonly Dictionary<FlowChartShapeType, PredefinedGeometry> CachedFlowChartGeometries =
            new Dictionary<FlowChartShapeType, PredefinedGeometry>();

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Runs once, before the first access to any ShapeFactory member. Every entry goes through
        /// Dictionary.Add, which throws ArgumentException on a repeated key. A throw here surfaces
        /// as TypeInitializationException and leaves the whole class unusable, so each shape type
        /// may appear at most once per table. The path strings are stored exactly as written; any
        /// parsing of them happens inside PredefinedGeometry.
        /// </summary>
        static ShapeFactory()
        {
            // All thirteen arrow entries use GlidingStyle.Rectangle. Arrow1 is a single closed
            // seven-point outline with its tip at (0.5,20.5) on the left, a head whose base sits
            // at x 25, and a shaft running to x 111.5 between y 10.5 and 30.5.
            CachedArrowGeometries.Add(
                ArrowShapeType.Arrow1,
                new PredefinedGeometry(
                    "M25,0.5 L25,10.5 L111.5,10.5 L111.5,30.5 L25,30.5 L25,39.5 L0.5,20.5 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Same seven-point layout as Arrow1, but the head base is moved to x 15 and the y
            // values are whole numbers, so the head is shorter.
            CachedArrowGeometries.Add(
                ArrowShapeType.Arrow2,
                new PredefinedGeometry(
                    "M15,0 L15,10 L111.5,10 L111.5,30 L15,30 L15,39.5 L0.5,20 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Adds an outward point at x 30 on each barb, giving nine points instead of seven, so
            // the back edge of the head is notched rather than straight.
            CachedArrowGeometries.Add(
                ArrowShapeType.Arrow3,
                new PredefinedGeometry(
                    "M24,0.5 L30,5.8299999 L25,10 L111.5,10 L111.5,30 L25,30 L30,34.23 L24,39.5 L0.5,20 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Each barb has a flat outer edge from x 15 to 25, then slants back in to the shaft at
            // x 18.
            CachedArrowGeometries.Add(
                ArrowShapeType.Arrow4,
                new PredefinedGeometry(
                    "M15,0.5 L25,0.5 L18,10 L111.5,10 L111.5,30 L18,30 L25,39.5 L15,39.5 L0.5,20 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The barbs sweep back to x 40 before meeting the shaft at x 35, so the head is longer
            // than it is wide at its base.
            CachedArrowGeometries.Add(
                ArrowShapeType.Arrow5,
                new PredefinedGeometry(
                    "M40,0.5 L35,10 L111.49947,10 L111.49947,30 L35,30 L40,39.5 L0.5,20 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Keeps Arrow1's head and adds a flared tail that runs out to x 111.5, with a notch
            // pointing inward at (103,20). This gives twelve points.
            CachedArrowGeometries.Add(
                ArrowShapeType.Arrow6,
                new PredefinedGeometry(
                    "M25,0.5 L25,10 L89,10 L93,0.5 L111.5,0.5 L103,20 L111.5,39.5 L93,39.5 L89,30 L25,30 L25,39.5 L0.5,20 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Follows Arrow6's layout with the head base at x 15 instead of 25.
            CachedArrowGeometries.Add(
                ArrowShapeType.Arrow7,
                new PredefinedGeometry(
                    "M15,0.5 L15,10.5 L89,10.5 L93,1.5 L111.5,1.5 L103,20.5 L111.5,39.5 L93,39.5 L89,31 L15,31 L15,39.5 L0.5,21 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The path starts at the tail corner (111.5,0.5) and goes through the tail notch at x
            // 103.7. Its barbs sweep back to x 40, as in Arrow5.
            CachedArrowGeometries.Add(
                ArrowShapeType.Arrow8,
                new PredefinedGeometry(
                    "M111.5,0.5 L103.69976,20 L111.5,39.5 L90,35 L85,30 L34.5,30 L40,39.5 L0.5,20 L40,0.5 L35,10 L85,10 L90,5 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The double arrows have heads at both ends. Here the tips are at (0.5,20) and
            // (111.5,20), and the shaft runs from x 15.5 to 97 between y 10 and 30.
            CachedArrowGeometries.Add(
                ArrowShapeType.DoubleArrow1,
                new PredefinedGeometry(
                    "M97,0.5 L111.5,20 L97,39.5 L97,30 L15.5,30 L15.5,39.5 L0.5,20 L15.5,0.5 L15.5,10 L97,10 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Heads start at x 25.5 and 87. The outline reaches x 112.5 and y 40, slightly past
            // the 111.5 and 39.5 used by the neighbouring arrow entries.
            CachedArrowGeometries.Add(
                ArrowShapeType.DoubleArrow2,
                new PredefinedGeometry(
                    "M87,1 L112.5,20 L87,40 L87,30 L25.5,30 L25.5,40 L0.5,20 L25.5,0.5 L25.5,10 L87,10 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Puts Arrow3's notched barb on both heads: an extra point at x 30 on the left and at
            // x 82 on the right, for fourteen points.
            CachedArrowGeometries.Add(
                ArrowShapeType.DoubleArrow3,
                new PredefinedGeometry(
                    "M88,0.5 L111.5,20 L88,39.5 L82,34.2 L87,30 L25,30 L30,34 L24,39.5 L0.5,20 L24,0.5 L30,6 L25,10 L87,10 L82,5.83 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Uses Arrow4's flat-edged barbs at both ends, mirrored around the middle, for
            // fourteen points.
            CachedArrowGeometries.Add(
                ArrowShapeType.DoubleArrow4,
                new PredefinedGeometry(
                    "M15,0.5 L25,0.5 L18,10 L94,10 L87,0.5 L97,0.5 L111.5,20 L97,39.5 L87,39.5 L94,30 L18,30 L25,39.5 L15,39.5 L0.5,20 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Uses Arrow5's swept-back barbs at both ends: the left barbs reach x 40 and the right
            // barbs x 72.
            CachedArrowGeometries.Add(
                ArrowShapeType.DoubleArrow5,
                new PredefinedGeometry(
                    "M40,0.5 L35,10 L77,10 L72,0.5 L111.5,20 L72,39.5 L77,30 L35,30 L40,39.5 L0.5,20 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));

            // The cloud is built almost entirely from cubic Bézier (C) segments. Its only straight
            // edge is the bottom one, along y 74.25 from x 98.9 to 18.58, and it uses
            // GlidingStyle.Rectangle.
            CachedCommonGeometries.Add(
                CommonShapeType.CloudShape,
                new PredefinedGeometry(
                    "M14.248657,39.417725 C14.248657,39.417725 14,29.667244 21.3302,24.000578 C28.663574,18.333912 39.328003,20.250563 39.328003,20.250563 C39.328003,20.250563 43.494385,0.5 63.741943,0.5 C82.739746,0.5 87.655762,19.750601 87.655762,19.750601 C87.655762,19.750601 100.32007,16.000544 108.31909,24.750582 C114.66797,31.695599 112.90283,40.4174 112.90283,40.4174 C112.90283,40.4174 123.16272,45.471794 120.81873,58.500729 C117.81824,75.179268 98.904663,74.25106 98.904663,74.25106 L18.581177,74.25106 C18.581177,74.25106 0.5,73.084129 0.5,57.750725 C0.5,42.417324 14.248657,39.417725 14.248657,39.417725 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A twelve-point plus sign inside a 74.5 square. Its arms run from 25.33 to 49.67,
            // about a third of the width each.
            CachedCommonGeometries.Add(
                CommonShapeType.Cross2Shape,
                new PredefinedGeometry(
                    "M25.33,0.50 L49.67,0.50 L49.67,25.33 L74.50,25.33 L74.50,49.67 L49.67,49.67 L49.67,74.50 L25.33,74.50 L25.33,49.67 L0.50,49.67 L0.50,25.33 L25.33,25.33 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The same plus-sign layout as Cross2 with narrower arms: 42.22 − 32.78 gives a width
            // of about 9.4.
            CachedCommonGeometries.Add(
                CommonShapeType.CrossShape,
                new PredefinedGeometry(
                    "M32.78,0.50 L42.22,0.50 L42.22,32.78 L74.50,32.78 L74.50,42.22 L42.22,42.22 L42.22,74.50 L32.78,74.50 L32.78,42.22 L0.50,42.22 L0.50,32.78 L32.78,32.78 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Four Bézier segments pass through (111.5,37.5), (56,74.5), (0.5,37.5) and (56,0.5).
            // This is the first common entry with GlidingStyle.Ellipse rather than Rectangle.
            CachedCommonGeometries.Add(
                CommonShapeType.EllipseShape,
                new PredefinedGeometry(
                    "M111.50,37.50 C111.50,57.91 86.67,74.50 56.00,74.50 C25.33,74.50 0.50,57.91 0.50,37.50 C0.50,17.09 25.33,0.50 56.00,0.50 C86.67,0.50 111.50,17.09 111.50,37.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // The hexagon, heptagon, octagon and pentagon entries are straight-line polygons, yet
            // each is paired with GlidingStyle.Ellipse. Changing one of these styles changes only
            // what GetGlidingStyle reports for that single type.
            CachedCommonGeometries.Add(
                CommonShapeType.HexagonShape,
                new PredefinedGeometry(
                    "M21.56,0.50 L63.56,0.50 L84.50,37.50 L63.56,74.50 L21.56,74.50 L0.50,37.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // A seven-point polygon whose path starts at the left vertex (0.5,48.01) rather than
            // at the top.
            CachedCommonGeometries.Add(
                CommonShapeType.HeptagonShape,
                new PredefinedGeometry(
                    "M0.50,48.01 L7.78,15.18 L37.38,0.50 L67.10,15.18 L74.50,47.88 L54.00,74.50 L21.12,74.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // An eight-point polygon whose corner cuts are about 21 to 22 units on each side.
            CachedCommonGeometries.Add(
                CommonShapeType.OctagonShape,
                new PredefinedGeometry(
                    "M22.79,0.50 L53.04,0.50 L74.46,21.88 L74.50,52.62 L52.30,74.50 L22.91,74.50 L0.50,52.88 L0.50,21.75 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // A five-point polygon with its apex at (37.5,0.5) and its bottom edge along y 74.5.
            CachedCommonGeometries.Add(
                CommonShapeType.PentagonShape,
                new PredefinedGeometry(
                    "M37.50,0.50 L74.50,28.76 L60.35,74.50 L14.65,74.50 L0.50,28.76 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // Written with H and V segments instead of L, the path draws the box from (0.5,0.5) to
            // (111.5,74.5).
            CachedCommonGeometries.Add(
                CommonShapeType.RectangleShape,
                new PredefinedGeometry(
                    "M 0.50,0.50 H 111.50 V74.50 H 0.50 Z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The only entry with GlidingStyle.RightTriangle. Its right angle is at (0.5,74.5).
            CachedCommonGeometries.Add(
                CommonShapeType.RightTriangleShape,
                new PredefinedGeometry(
                    "M0.50,0.50 L111.50,74.50 L0.50,74.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.RightTriangle));
            // Corners have radius 9. Each Bézier control point sits 9 − 4.0294 = 4.97 from its
            // corner end, which is 9 × 0.5523, the usual cubic approximation of a quarter circle.
            // Unlike most entries, this outline starts at 0 and spans 112 × 75.
            CachedCommonGeometries.Add(
                CommonShapeType.RoundedRectangleShape,
                new PredefinedGeometry(
                    "M0,9 C0,4.0294371 4.0294371,0 9,0 L103,0 C107.97057,0 112,4.0294371 112,9 L112,66 C112,70.970566 107.97057,75 103,75 L9,75 C4.0294371,75 0,70.970566 0,66 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Ten points that alternate between outer tips and inner corners, starting at the top
            // tip (40,0.5).
            CachedCommonGeometries.Add(
                CommonShapeType.Star5Shape,
                new PredefinedGeometry(
                    "M40.00,0.50 L49.34,28.76 L79.50,28.76 L55.10,46.24 L64.35,74.50 L40.00,57.02 L15.60,74.50 L24.90,46.24 L0.50,28.76 L30.66,28.76 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // Twelve points, alternating between six tips and six inner corners, starting at the
            // top tip (32.5,0.5).
            CachedCommonGeometries.Add(
                CommonShapeType.Star6Shape,
                new PredefinedGeometry(
                    "M32.50,0.50 L43.22,19.09 L64.50,19.09 L53.83,37.52 L64.50,55.91 L43.22,55.91 L32.50,74.50 L21.78,55.91 L0.50,55.91 L11.17,37.52 L0.50,19.09 L21.78,19.09 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // Fourteen points: seven tips and seven inner corners.
            CachedCommonGeometries.Add(
                CommonShapeType.Star7Shape,
                new PredefinedGeometry(
                    "M40.00,0.50 L51.13,17.24 L71.70,15.15 L64.99,33.92 L79.50,48.08 L60.02,54.78 L57.59,74.50 L40.00,64.07 L22.41,74.50 L19.98,54.78 L0.50,48.08 L15.01,33.92 L8.30,15.15 L28.87,17.24 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // Uses GlidingStyle.Triangle. The apex is at (43.51,0.5) and the base runs along y
            // 74.5 from x 0.5 to 86.5.
            CachedCommonGeometries.Add(
                CommonShapeType.TriangleShape,
                new PredefinedGeometry(
                    "M43.51,0.50 L86.50,74.50 L0.50,74.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Triangle));
            // Most flowchart entries use GlidingStyle.Rectangle. The exceptions are Decision and
            // Sort, which use Diamond, and Or, SequentialData, Start and SummingJunction, which
            // use Ellipse. This first outline cuts both top corners, at x 22.7 and 90.1.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.BeginLoopShape,
                new PredefinedGeometry(
                    "M22.74,0.50 L90.10,0.50 L111.45,21.91 L111.50,74.50 L0.50,74.50 L0.50,21.79 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A box with only its top-left corner cut, from (0.5,19) to (19,0.5).
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.CardShape,
                new PredefinedGeometry(
                    "M 0.50 19.00 L 19.00,0.50 H 111.50 V 74.50 H 0.50 Z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Two closed triangles meet tip to tip, with a gap of 0.5 between y 37.25 and 37.75.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.CollateShape,
                new PredefinedGeometry(
                    "M37.50,37.75 L74.50,74.50 L0.50,74.50 z M0.50,0.50 L74.50,0.50 L37.50,37.25 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A closed rectangle followed by two open line subpaths at y 15.5 and 59.5. They have
            // no z, so they remain separate open strokes.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.CreateRequestShape,
                new PredefinedGeometry(
                    "M0.50000262,0.5 L111.5,0.5 L111.5,74.5 L0.50000262,74.5 z M0.5,15.500003 L111.5,15.500003 M0.5,59.500004 L111.5,59.500004",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Begins with an F1 token before the first M. The top ellipse is a closed subpath,
            // while the side walls and bottom curve form an open subpath that starts at y 13.5.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.Database1Shape,
                new PredefinedGeometry(
                    "F1 M74.5,13 C74.5,19.903559 57.934536,25.5 37.5,25.5 C17.065464,25.5 0.5,19.903559 0.5,13 C0.5,6.0964408 17.065464,0.5 37.5,0.5 C57.934536,0.5 74.5,6.0964408 74.5,13 z M74.5,13.5 L74.498734,62.643272 C73.507751,69.247826 57.295956,74.499954 37.5,74.499954 C17.704042,74.499954 1.4922448,69.247826 0.50126934,62.643272 L0.5,13.5",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Identical to Database1 plus one more open lower arc, centered at y 18.25, which is
            // 5.25 below the top ellipse's center at 13.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.Database2Shape,
                new PredefinedGeometry(
                    "F1 M74.5,13 C74.5,19.903559 57.934536,25.5 37.5,25.5 C17.065464,25.5 0.5,19.903559 0.5,13 C0.5,6.0964408 17.065464,0.5 37.5,0.5 C57.934536,0.5 74.5,6.0964408 74.5,13 z M74.5,13.5 L74.498734,62.643272 C73.507751,69.247826 57.295956,74.499954 37.5,74.499954 C17.704042,74.499954 1.4922448,69.247826 0.50126934,62.643272 L0.5,13.5 M74.5,18.25 C74.5,25.153559 57.934536,30.75 37.5,30.75 C17.065464,30.75 0.5,25.153559 0.5,18.25",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Identical to Database2 plus a further open arc at y 23.25, 5 below the previous one.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.Database3Shape,
                new PredefinedGeometry(
                    "F1 M74.5,13 C74.5,19.903559 57.934536,25.5 37.5,25.5 C17.065464,25.5 0.5,19.903559 0.5,13 C0.5,6.0964408 17.065464,0.5 37.5,0.5 C57.934536,0.5 74.5,6.0964408 74.5,13 z M74.5,13.5 L74.498734,62.643272 C73.507751,69.247826 57.295956,74.499954 37.5,74.499954 C17.704042,74.499954 1.4922448,69.247826 0.50126934,62.643272 L0.5,13.5 M74.5,18.25 C74.5,25.153559 57.934536,30.75 37.5,30.75 C17.065464,30.75 0.5,25.153559 0.5,18.25 M74.5,23.25 C74.5,30.153559 57.934536,35.75 37.5,35.75 C17.065464,35.75 0.5,30.153559 0.5,23.25",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A parallelogram: the top edge runs from x 19 to 111.5 and the bottom edge from 0.5
            // to 93, so it leans by 18.5.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.DataShape,
                new PredefinedGeometry(
                    "M 19.00,0.50 L 111.50 0.50 L 93.00,74.50 L 0.50,74.50 Z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A closed strip 14 wide on the left, followed by an open three-sided box that
            // continues to x 111.5.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.DataStoreShape,
                new PredefinedGeometry(
                    "M0.5,0.5 L14.5,0.5 L14.5,74.5 L0.5,74.5 z M14.500003,0.5000003 L111.5,0.5000003 L111.5,74.5 L14.500003,74.5",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A diamond with GlidingStyle.Diamond. Its vertices sit at the edge midpoints of the
            // 111.5 × 74.5 box; for example, 56 is halfway between 0.5 and 111.5.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.DecisionShape,
                new PredefinedGeometry(
                    "M56.00,0.50 L111.50,37.50 L56.00,74.50 L0.50,37.50 z",                    Telerik.Windows.Diagrams.Core.GlidingStyle.Diamond));
            // The arc A uses radii 10,10 between endpoints 74.5 apart vertically. Under the usual
            // arc rules, radii too small to span that chord are scaled up, here to a half circle
            // of radius 37.25.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.DelayShape,
                new PredefinedGeometry(
                    "M 0,0 H 37.5 A 10,10 0 0 1 37.5,74.50 H 1 Z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A closed header band 14 tall along the top, then an open three-sided box below it
            // down to y 74.5.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.DevidedProcessShape,
                new PredefinedGeometry(
                    "M0.50000006,0.5 L111.5,0.5 L111.5,14.5 L0.50000006,14.5 z M111.5,14.500001 L111.5,74.501999 L0.5,74.501999 L0.5,14.500001",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A horizontal cylinder outline: straight top and bottom edges joined by Bézier ends
            // on the left and right.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.DirectDataShape,
                new PredefinedGeometry(
                    "M12.86,0.50 L99.39,0.50 C106.21,0.50 111.50,17.08 111.50,37.50 C111.50,57.92 106.21,74.50 99.39,74.25 L12.86,74.25 C6.04,74.25 0.50,57.92 0.50,37.50 C0.50,17.08 6.04,0.50 12.86,0.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A pointed left end at (0.5,37.5) and the same curved right end as DirectData.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.DisplayShape,
                new PredefinedGeometry(
                    "M25.22,0.50 L99.39,0.50 C106.21,0.50 111.50,17.08 111.50,37.50 C111.50,57.92 106.21,74.50 99.39,74.25 L25.22,74.25 L0.50,37.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The wavy bottom edge ends at y 86.51 on the right, and its control point reaches y
            // 97.5, so the outline extends below the 74.5 line that most entries stop at.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.DocumentShape,
                new PredefinedGeometry(
                    "M0.50,0.50 L111.50,0.75 L111.50,86.51 C111.50,86.51 87.26,64.60 53.49,80.39 C16.92,97.50 0.80,74.48 0.80,74.48 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The outline of two overlapping round lobes, with small inward dips at x 56 on the
            // top and bottom where the lobes meet.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.DuplicatingShape,
                new PredefinedGeometry(
                    "M37.42,0.50 C44.11,0.50 50.35,2.29 55.80,5.42 L56.00,5.52 L56.20,5.42 C61.65,2.29 67.89,0.50 74.58,0.50 C94.95,0.50 111.50,17.09 111.50,37.50 C111.50,57.91 94.95,74.50 74.58,74.50 C67.89,74.50 61.65,72.71 56.20,69.58 L56.00,69.46 L55.80,69.58 C50.37,72.71 44.11,74.50 37.42,74.50 C17.10,74.50 0.50,57.91 0.50,37.50 C0.50,17.14 17.10,0.50 37.42,0.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The left end is curved outward, and the right side bows inward, bottoming out at x
            // 102.13.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.ExternalDataShape,
                new PredefinedGeometry(
                    "M12.83,0.50 L111.50,0.50 L111.50,0.60 L111.40,0.70 C106.07,4.94 102.13,19.79 102.13,37.50 C102.13,55.21 106.07,70.06 111.40,74.30 L111.50,74.40 L111.50,74.50 L12.83,74.50 C6.03,74.50 0.50,57.92 0.50,37.50 C0.50,17.08 6.03,3.81 12.83,0.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Smaller than most entries: 74.5 wide by 36.5 tall, with a point at (74.5,18.5).
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.FeedbackShape,
                new PredefinedGeometry(
                    "M0.50,0.50 L24.89,0.50 L74.50,18.50 L24.88,36.50 L0.50,36.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Two closed rectangles, an outer one and an inset one at 14.87–97.13 by 13.43–61.57.
            // The path starts with F 1.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.FramedRectangleShape,
                new PredefinedGeometry(
                    "F 1 M0.50,0.50 L111.50,0.50 L111.50,74.50 L0.50,74.50 z M14.87,13.43 L97.13,13.43 L97.13,61.57 L14.87,61.57 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Two open lines, at y 19 and at x 19, are drawn first, and the enclosing rectangle
            // comes last.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.InternalStorageShape,
                new PredefinedGeometry(
                    "M 0.50,19.00 H 111.50 M 19.00,0.50 V 74.50 M 0.50,0.50 H 111.50 V 74.50 H 0.50 Z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A closed strip 14 wide on the left, plus a document outline whose wavy bottom
            // continues to its right.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.LinedDocumentShape,
                new PredefinedGeometry(
                    "M0.5,0.5 L14.5,0.5 L14.5,84.277 L14.251022,84.183327 C5.0858073,80.599884 0.79999673,74.479614 0.79999644,74.479614 L0.5,0.50087458 z M14.500002,0.50000077 L111.5,0.50000077 L111.5,86.510292 C111.5,86.510292 87.260002,64.600212 53.489998,80.390266 C36.347809,88.410606 23.699032,87.613289 15.097685,84.502586 L14.500002,84.277725",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Both top corners are cut. The path touches y 0, where most entries stop at 0.5.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.LoopLimitShape,
                new PredefinedGeometry(
                    "M0.5,19 L15.3,0 L95,0.5 L111.5,19 L111.5,74.5 L0.5,74.5 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The top edge slopes from y 19 on the left up to y 0 on the right.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.ManualInputShape,
                new PredefinedGeometry(
                    "M 0 19 L 111.5,0 V 74.5 H 0 Z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A trapezoid that narrows toward the bottom, from 111 units wide at the top to about
            // 72.75 at the bottom.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.ManualOperationShape,
                new PredefinedGeometry(
                    "M0.5,0.5 L111.5,0.5 L91.75,74.5 L19,74.5 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A five-point outline with a point at (0.5,37.5) on the left and a straight right
            // side at x 74.5.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.MessageFromUserShape,
                new PredefinedGeometry(
                    "M21.79,0.50 L74.50,0.50 L74.50,74.50 L21.79,74.50 L0.50,37.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The right side is notched inward to (52.9,37.5), with tiny 0.1 steps at the top and
            // bottom corners.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.MessageToUserShape,
                new PredefinedGeometry(
                    "M0.50,0.50 L74.50,0.50 L74.50,0.60 L52.90,37.50 L74.50,74.40 L74.50,74.50 L0.50,74.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The top and bottom edges dip inward to the center line at x 56, reaching y 21.86 and
            // 53.13.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.MicroformProcessingShape,
                new PredefinedGeometry(
                    "M0.50,0.50 L56.00,21.86 L111.50,0.50 L111.50,74.50 L56.00,53.13 L0.50,74.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Like MicroformProcessing, but the inward points sit at x 84.74 and the right edge is
            // shortened to run from y 8.12 to 67.15.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.MicroformRecordingShape,
                new PredefinedGeometry(
                    "M0.50,0.50 L84.74,21.86 L111.50,8.12 L111.50,67.15 L84.74,53.13 L0.50,74.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // Three closed subpaths: a full document outline drawn first, then two thin offset
            // bands behind it, each shifted by about 5 units.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.MultipleDocumentShape,
                new PredefinedGeometry(
                    "M107.55,9.90L111.50,9.90 L111.50,86.38 C111.50,86.38 89.40,66.83 58.56,80.92 C28.82,94.50 13.90,79.70 10.99,76.30 L10.86,76.15 L10.86,9.90 L107.55,9.90 z M5.43,4.95 L101.58,4.95 L101.59,4.95 L106.57,4.95 L106.57,8.43 L10.86,8.43 L9.38,8.43 L9.38,9.90 L9.38,74.56 L9.38,74.56 C7.73,73.23 6.63,72.05 6.04,71.36 L5.94,71.25 L5.93,71.23 L5.43,70.88 z M0.50,0.50 L101.63,0.50 L101.58,3.47 L5.43,3.47 L3.95,3.47 L3.95,69.72 L3.55,69.37 C1.52,67.61 0.55,66.24 0.55,66.24 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A pentagon pointing right, with its tip at (74.5,37.5).
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.OffPageConnectionShape,
                new PredefinedGeometry(
                    "M0.50,0.50 L53.27,0.50 L74.50,37.50 L53.27,74.50 L0.50,74.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A pentagon pointing down, with its tip at (37.5,74.5).
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.OffPageLinkShape,
                new PredefinedGeometry(
                    "M74.50,0.50 L74.50,53.36 L37.50,74.50 L0.50,53.36 L0.50,0.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A pentagon pointing up, with its tip at (37.5,0.5).
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.OffPageReflectionShape,
                new PredefinedGeometry(
                    "M37.50,0.50 L74.50,25.17 L74.50,74.50 L0.50,74.50 L0.50,25.17 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A circle followed by three open lines: the horizontal diameter is split into two
            // pieces at x 37 and 38, and the vertical diameter runs unbroken.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.OrShape,
                new PredefinedGeometry(
                    "M74.5,37.5 C74.5,57.934536 57.934536,74.5 37.5,74.5 C17.065464,74.5 0.5,57.934536 0.5,37.5 C0.5,17.065464 17.065464,0.5 37.5,0.5 C57.934536,0.5 74.5,17.065464 74.5,37.5 z M0.5,37.5 L37,37.5 M38,37.5 L74.5,37.5 M37.5,0.5 L37.5,74.5",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // Both the top and bottom edges are wavy. The bottom wave drops to y 86.5 at the right
            // end.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.PaperTapeShape,
                new PredefinedGeometry(
                    "M0.50,0.60 C0.50,0.60 19.53,21.86 53.32,6.05 C60.21,2.83 66.70,1.19 72.65,0.60 L73.59,0.50 L82.36,0.50 L83.06,0.55 C98.91,2.09 109.67,10.41 111.50,11.94 L111.50,86.50 C111.50,86.50 87.22,64.51 53.32,80.36 C16.65,97.50 0.50,74.41 0.50,74.41 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The rectangle is drawn last. Two vertical lines come before it, at x 1 and x 19.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.PredefinedShape,
                new PredefinedGeometry(
                    "M 1,0.50 V 74.50 M 19.00,0.50 V 74.50 M 0.50 0.50 H 111.50 V 74.50 H 0.50 Z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // An elongated hexagon with pointed left and right ends at y 37.5 and 37.7.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.PreparationShape,
                new PredefinedGeometry(
                    "M 0.50,37.50 L 19.10,0.50  H 93.50 L 111.50,37.70 L 93.00,74.5 H19.00 Z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A closed strip 14 wide on the left, plus an open outline whose right side is notched
            // inward to (59,37.5).
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.PrimitiveFromCallShape,
                new PredefinedGeometry(
                    "M0.5,0.5 L14.5,0.5 L14.5,74.5 L0.5,74.5 z M14.5,0.5 L74.5,0.5 L59,37.5 L74.5,74.5 L14.5,74.5",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The mirror layout of PrimitiveFromCall: a closed strip on the right, and an open
            // outline that points left to (0.5,37.5).
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.PrimitiveToCallShape,
                new PredefinedGeometry(
                    "M60.5,0.5 L74.5,0.5 L74.5,74.5 L60.5,74.5 z M60.5,74.5 L17.166668,74.5 L0.5,37.5 L17.166668,0.5 L60.5,0.5",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A circle with a tab running out to the bottom-right corner (74.5,74.5). It uses
            // GlidingStyle.Ellipse.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.SequentialDataShape,
                new PredefinedGeometry(
                    "M37.50,0.50 C57.91,0.50 74.50,17.09 74.50,37.50 C74.50,48.33 69.83,58.11 62.38,64.88 L62.18,65.06 L74.50,65.06 L74.50,74.50 L37.50,74.50 L36.76,74.50 L36.76,74.50 L36.56,74.50 C16.59,73.98 0.50,57.59 0.50,37.50 C0.50,17.09 17.09,0.50 37.50,0.50 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // An open upper half made of two lines, then a closed lower triangle. Together they
            // read as a diamond split horizontally, and the entry uses GlidingStyle.Diamond.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.SortShape,
                new PredefinedGeometry(
                    "M0.5,37.5 L37.5,0.5 L74.5,37.5 M0.5,37.5 L74.5,37.5 L37.5,74.5 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Diamond));
            // A plain circle of radius 37 centered at (37.5,37.5), using GlidingStyle.Ellipse.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.StartShape,
                new PredefinedGeometry(
                    "M74.5,37.5 C74.5,57.91 57.91,74.5 37.5,74.5 C17,74.5 0.5,57.91 0.5,37.5 C0.5,17 17,0.5 37.5,0.5 C57.91,0.5 74.5,17 74.5,37.5 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // A rounded left end, with the right side curved inward and bottoming out at x 100.5.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.StoredDataShape,
                new PredefinedGeometry(
                    "M12,0.5 C16.099238,0.5 12.198184,0.5 12.29682,0.5 L12.5,0.5 L12.5,0.5 L111.5,0.5 L111.5,0.5 L111.40821,0.5 C105.33196,1.5 100.5,17.704042 100.5,37.5 C100.5,57.295956 105.33196,73.5 111.5,74.5 L111.5,74.5 L111.5,74.5 L12.5,74.5 L12.5,74.5 L12.29682,74.5 C12.198184,74.5 12.099238,74.5 12,74.5 C5.6487255,74.5 0.5,57.934536 0.5,37.5 C0.5,17.065464 5.6487255,0.5 12,0.5 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // A circle plus three open diagonal lines; the top-left to bottom-right diagonal is
            // split at the center.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.SummingJunctionShape,
                new PredefinedGeometry(
                    "M74.5,37.5 C74.5,57.934536 57.934536,74.5 37.5,74.5 C17.065464,74.5 0.5,57.934536 0.5,37.5 C0.5,17.065464 17.065464,0.5 37.5,0.5 C57.934536,0.5 74.5,17.065464 74.5,37.5 z M12.75,10.75 L38.25,36.25 M39,36.75 L64.5,62.25 M63.5,11.5 L11.5,63.5",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Ellipse));
            // A pill shape 74.5 × 39.5 with rounded left and right ends.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.TerminatorShape,
                new PredefinedGeometry(
                    "M20.5,0.5 L54.5,0.5 L54.5,0.5 L55,0.5 C65.5,0.5 74.5,9 74.5,20 C74.5,30 65,39.5 55,39.5 L54.5,39.5 L54.5,39.5 L20.5,39.5 L20.5,39.5 L20,39.5 C9,39.5 0.5,30 0.5,20 C0.5,9 9,0.5 20,0.5 L20.5,0.5 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
            // The right edge runs down to y 86.5 and curves back to a straight bottom at y 74.31.
            CachedFlowChartGeometries.Add(
                FlowChartShapeType.TransmittalTapeShape,
                new PredefinedGeometry(
                    "M0.50,0.50 L77.85,0.50 L111.50,0.50 L111.50,86.50 C111.50,86.50 98.42,74.31 78.05,74.31 L0.50,74.31 z",
                    Telerik.Windows.Diagrams.Core.GlidingStyle.Rectangle));
        }

        #endregion

        #region Properties

        public static Dictionary<CommonShapeType, Telerik.Windows.Diagrams.Core.Geometry> CommonGeometries
        {
            get
            {
                return new Dictionary<CommonShapeType, Telerik.Windows.Diagrams.Core.Geometry>();
            }
        }

        public static Dictionary<FlowChartShapeType, Telerik.Windows.Diagrams.Core.Geometry> FlowchartGeometries
        {
            get
            {
                return new Dictionary<FlowChartShapeType, Telerik.Windows.Diagrams.Core.Geometry>();
            }
        }

        public static Dictionary<ArrowShapeType, Telerik.Windows.Diagrams.Core.Geometry> ArrowGeometries
        {
            get
            {
                return new Dictionary<ArrowShapeType, Telerik.Windows.Diagrams.Core.Geometry>();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Radii are used as given: for radiusX 5, radiusY 3 and center (10,10), the result is
        /// Width 10, Height 6 and Position (5,7). Zero or negative radii flow straight into the
        /// size and the geometry.
        /// </summary>
        public static RadDiagramShape CreateCircle(double radiusX, double radiusY, Telerik.Windows.Diagrams.Core.Point center)
        {
            RadDiagramShape result = new RadDiagramShape();
            // The ellipse geometry is built around the given center, while Position is set below
            // to the top-left corner of the bounding box around that point.
            result.Geometry = GeometryExtensions.CreateEllipse(center, radiusX, radiusY);
            result.Width = radiusX * 2.0;
            result.Height = radiusY * 2;
            result.Position = new Telerik.Windows.Diagrams.Core.Point(center.X - radiusX, center.Y - radiusY);
            return result;
        }

        public static RadDiagramShape CreateRectangle(Telerik.Windows.Diagrams.Core.Rect rect)
        {
            RadDiagramShape result = new RadDiagramShape();
            // The geometry keeps only the size, anchored at (0,0), and the rect's location goes to
            // Position instead. For example, rect (10,20,30,40) gives a geometry rect (0,0,30,40),
            // Width 30, Height 40 and Position (10,20).
            result.Geometry = new RectangleGeometry() { Rect = new Telerik.Windows.Diagrams.Core.Rect(new Telerik.Windows.Diagrams.Core.Point(), new Telerik.Windows.Diagrams.Core.Size(rect.Width, rect.Height)) };
            result.Width = rect.Width;
            result.Height = rect.Height;
            result.Position = new Telerik.Windows.Diagrams.Core.Point(rect.X, rect.Y);

            return result;
        }

        #endregion

        // Helpers

        internal static Telerik.Windows.Diagrams.Core.GlidingStyle GetGlidingStyle(ArrowShapeType shapeType)
        {
            // The overload is chosen at compile time by the enum type of the argument. The indexer
            // throws KeyNotFoundException when the type was never added in the static constructor;
            // there is no fallback style.
            PredefinedGeometry predefinedGeometry = CachedArrowGeometries[shapeType];
            return predefinedGeometry.GlidingStyle;
        }

        internal static Telerik.Windows.Diagrams.Core.GlidingStyle GetGlidingStyle(CommonShapeType shapeType)
        {
            // Reads the common table the same way, so a CommonShapeType without an entry throws
            // KeyNotFoundException.
            PredefinedGeometry predefinedGeometry = CachedCommonGeometries[shapeType];
            return predefinedGeometry.GlidingStyle;
        }

        internal static Telerik.Windows.Diagrams.Core.GlidingStyle GetGlidingStyle(FlowChartShapeType shapeType)
        {
            // Reads the flowchart table, where six of the forty-five entries return Diamond or
            // Ellipse instead of Rectangle.
            PredefinedGeometry predefinedGeometry = CachedFlowChartGeometries[shapeType];
            return predefinedGeometry.GlidingStyle;
        }
    }
}
