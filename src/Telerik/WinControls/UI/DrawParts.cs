/*
 * Paints chart series and axes onto the renderer's GDI+ surface: point markers, connecting lines,
 * filled areas, axis lines and ticks, and axis titles. ChartPointSeriesDrawPart holds the marker
 * loop and hit testing, and leaves virtual hooks for positions, line paths, lines and areas that
 * subclasses fill in. LineSeriesDrawPart turns data point layout slots into screen positions by
 * sorting them with a layout-slot comparer and adding the series offsets, and splits them into
 * separate runs wherever a child is hidden or a data point is empty. AreaSeriesDrawPart closes
 * each run against an edge of the cartesian clip rectangle, fills it, and strokes the outline that
 * the stroke mode selects. Marker drawing pairs a sorted list of point elements with a positions
 * array, so both must be built in the same order from the same points. The axis parts clip to the
 * axis layout slot, and the title part rotates the graphics for second axes and restores its state
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Telerik.WinControls.Primitives;
using Telerik.WinControls.Paint;
using Telerik.Charting;
using System.Collections;
using Telerik.WinControls;
using Telerik.WinControls.Styles;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents the drawing logic for the points of a given <see cref="ChartPointSeries"/> in a <see cref="RadChartViewElement"/>.
    /// </summary>
    public class ChartPointSeriesDrawPart : ChartSeriesDrawPart
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartPointSeriesDrawPart"/> class.
        /// </summary>
        /// <param name="series"></param>
        /// <param name="renderer"></param>
        public ChartPointSeriesDrawPart(ChartSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        /// <summary>
        /// Draws the <see cref="PointElement"/> of each <seealso cref="DataPointElement"/> in this series.
        /// </summary>
        protected virtual void DrawPoints()
        {
            // The base GetPointsPositionsArray returns null, so this loop only draws anything in
            // subclasses that supply positions.
            PointF[] pointsPositions = this.GetPointsPositionsArray();
            if (pointsPositions == null)
            {
                return;
            }
            // Wraps the renderer surface so the fill, border and image helpers below can paint on
            // it and background shapes can use its underlay graphics.
            RadGdiGraphics graphics = new RadGdiGraphics(this.Renderer.Surface as Graphics);
            List<DataPointElement> points = new List<DataPointElement>();
            DataPointElementLayoutSlotComparer layoutSlotsComparer = new DataPointElementLayoutSlotComparer();
            if (this.Renderer is CartesianRenderer)
            {
                // For any renderer that is not cartesian, the comparer keeps its default of true
                // and orders points by X.
                layoutSlotsComparer.Vertical = ((CartesianRenderer)this.Renderer).Area.Orientation == Orientation.Vertical;
            }
            // The comparer breaks ties between equal slot coordinates by index in this collection.
            layoutSlotsComparer.Collection = this.Element.DataPoints;

            // Sort the children collection to ensure that the last points are drawn last
            for (int i = 0; i < this.Element.Children.Count; i++)
            {
                DataPointElement element = this.Element.Children[i] as DataPointElement;
                // Ties are broken by collection index, so two distinct points never compare equal
                // and BinarySearch returns the bitwise complement of the insertion position. For
                // example, with slot X values [10, 30] already in the list, a point at X 20 gives
                // ~1 = -2, and ~(-2) = 1 inserts it between them.
                int index = points.BinarySearch(element, layoutSlotsComparer);
                points.Insert(~index, element);
            }

            for (int i = 0; i < points.Count; i++)
            {
                DataPointElement element = points[i];
                // Markers smaller than one pixel in either dimension are skipped.
                // pointsPositions[i] is taken to belong to points[i], so both must be in the same
                // order.
                if (element != null && element.IsVisible && element.PointSize.Width >= 1f &&
                    element.PointSize.Height >= 1f)
                {
                    var size = element.PointSize;
                    var location = pointsPositions[i];
                    RectangleF innerRect = new RectangleF(location, size);
                    // Centers the marker on its position: a position of (100, 50) with an 8x8 size
                    // gives a rectangle at (96, 46) of size 8x8.
                    innerRect.Offset(size.Width / -2f, size.Height / -2f);

                    if (element.BackgroundShape != null)
                    {
                        // The background shape is painted on the underlay before the fill and
                        // border, so it sits behind the marker.
                        element.BackgroundShape.Paint(graphics.UnderlayGraphics, innerRect);
                    }

                    GraphicsPath pointShape = null;
                    if (element.Shape != null)
                    {
                        pointShape = element.Shape.CreatePath(innerRect);
                    }
                    else
                    {
                        // With no shape set, the marker falls back to an ellipse inscribed in the
                        // rectangle.
                        pointShape = new GraphicsPath();
                        pointShape.AddEllipse(innerRect);
                    }
                    if (pointShape != null)
                    {
                        // Fill, border and then image are painted in that order, each later layer
                        // on top of the earlier one, all using the element's own styling.
                        FillPrimitiveImpl fillImpl = new FillPrimitiveImpl(element, null);
                        fillImpl.PaintFill(graphics, pointShape, innerRect);

                        BorderPrimitiveImpl borderImpl = new BorderPrimitiveImpl(element, null);
                        borderImpl.PaintBorder(graphics, null, pointShape, innerRect);

                        if (element.Image != null)
                        {
                            ImagePrimitiveImpl imagePrimitive = new ImagePrimitiveImpl(element);
                            imagePrimitive.PaintImage(graphics, element.Image, innerRect, element.ImageLayout, element.ImageAlignment, element.ImageOpacity, false);
                        }
                        // The path is created for each point, so it is disposed once that point
                        // has been painted.
                        pointShape.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the top-left position where a point will be drawn depending on its layout slot and size.
        /// </summary>
        /// <param name="pointSlot">The layout slot of the point.</param>
        /// <param name="pointSize">The size of the point.</param>
        /// <returns>The top-left position of the point.</returns>
        protected virtual PointF GetPointLocation(RadRect pointSlot, SizeF pointSize)
        {
            // Returns the origin. Subclasses that position markers from slots override this.
            return Point.Empty;
        }

        /// <summary>
        /// Gets an array of points positions in the current series which are calculated from the layout slots of their DataPoints.
        /// </summary>
        /// <returns></returns>
        protected virtual PointF[] GetPointsPositionsArray()
        {
            // Returning null makes DrawPoints stop at once.
            return null;
        }

        /// <summary>
        /// Gets a GraphicsPath representing a line for this series.
        /// </summary>
        /// <returns></returns>
        protected virtual GraphicsPath GetLinePath()
        {
            // Returning null means there is no line path.
            return null;
        }

        /// <summary>
        /// Draws a line for this series.
        /// </summary>
        protected virtual void DrawLine()
        {
        }

        /// <summary>
        /// Draws an area for this series.
        /// </summary>
        protected virtual void DrawArea()
        {
        }

        /// <summary>
        /// Hits the test.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns></returns>
        public override DataPoint HitTest(Point location)
        {
            // A zero-sized marker can never contain a location, so this returns null without
            // asking the base class.
            if (this.Element.PointSize.Width == 0f || this.Element.PointSize.Height == 0f)
            {
                return null;
            }
            // The data points are tested in collection order, and the first rectangle that
            // contains the location wins.
            for (int i = 0; i < this.Element.DataPoints.Count; i++)
            {
                RadRect layoutSlot = this.Element.DataPoints[i].LayoutSlot;
                float halfWidth = this.Element.PointSize.Width / 2f;
                float halfHeight = this.Element.PointSize.Height / 2f;
                // Builds a rectangle of the marker size centered on the offset slot position. For
                // example, a slot at (40, 60) with zero offsets and a 10x10 size gives (35, 55,
                // 10, 10).
                RectangleF rect = new RectangleF((float)((this.OffsetX + layoutSlot.X) - halfWidth), (float)((this.OffsetY + layoutSlot.Y) - halfHeight), this.Element.PointSize.Width, this.Element.PointSize.Height);
                if (rect.Contains(location.X, location.Y))
                {
                    return this.Element.DataPoints[i];
                }
            }
            // No marker matched, so the decision falls back to the base series hit test.
            return base.HitTest(location);
        }


        /// <summary>
        ///  Represents a comparer used to sort DataPosition lists by their LayoutSlot
        /// </summary>
        protected class DataPointElementLayoutSlotComparer : IComparer<DataPointElement>
        {
            private ChartDataPointCollection collection;

            /// <summary>
            /// Defaults to vertical, so callers that never set Vertical get ordering by X.
            /// </summary>
            private bool vertical = true;

            /// <summary>
            /// Gets or sets a value indicating whether the layout orientation is vertical or horizontal.
            /// <see cref="CartesianArea">CartesianArea</see>
            /// </summary>
            public bool Vertical
            {
                get { return this.vertical; }
                set { this.vertical = value; }
            }

            /// <summary>
            /// Gets or sets the <see cref="ChartDataPointCollection"/> to compare.
            /// </summary>
            public ChartDataPointCollection Collection
            {
                get { return this.collection; }
                set { this.collection = value; }
            }


            /// <summary>
            /// Compares two DataPosition objects using their LayoutSlots. In case their slot coordinates are equal, the elements are compared
            /// by the index of their corresponding DataPoints in the Collection.
            /// </summary>
            public int Compare(DataPointElement x, DataPointElement y)
            {
                if (this.Vertical)
                {
                    // Vertical layout orders ascending by slot X. Equal X values fall back to the
                    // collection index, which keeps the original point order among ties.
                    int comparison = x.DataPoint.LayoutSlot.X.CompareTo(y.DataPoint.LayoutSlot.X);
                    if (comparison == 0)
                    {
                        // IndexOf searches the collection, so ties cost a lookup for each of the
                        // two points.
                        int index = this.collection.IndexOf(x.DataPoint);
                        comparison = index.CompareTo(this.collection.IndexOf(y.DataPoint));
                    }
                    return comparison;
                }
                else
                {
                    // In the horizontal orientation, the order of points in the layout slots is reversed.
                    int comparison = y.DataPoint.LayoutSlot.Y.CompareTo(x.DataPoint.LayoutSlot.Y);
                    if (comparison == 0)
                    {
                        int index = this.collection.IndexOf(y.DataPoint);
                        comparison = index.CompareTo(this.collection.IndexOf(x.DataPoint));
                    }
                    return comparison;
                }
            }
        }

        /// <summary>
        /// Represents a comparer used to sort the points of a series by their LayoutSlots.
        /// </summary>
        protected class DataPointLayoutSlotComparer : IComparer<DataPoint>
        {
            private ChartDataPointCollection collection;

            private bool vertical = true;

            /// <summary>
            /// Gets or sets a value indicating whether the layout orientation is vertical or horizontal.
            /// <see cref="CartesianArea">CartesianArea</see>
            /// </summary>
            public bool Vertical
            {
                get { return this.vertical; }
                set { this.vertical = value; }
            }

            /// <summary>
            /// Gets or sets the <see cref="ChartDataPointCollection"/> to compare.
            /// </summary>
            public ChartDataPointCollection Collection
            {
                get { return this.collection; }
                set { this.collection = value; }
            }

            /// <summary>
            /// Compares two Points using their LayoutSlots. If their slots coordinates are equal, the objects are compared
            /// by the index of the corresponding DataPoint in the series collection.
            /// </summary>
            public int Compare(DataPoint x, DataPoint y)
            {
                if (this.Vertical)
                {
                    // Ascending by slot X, with equal X values ordered by collection index.
                    int comparison = x.LayoutSlot.X.CompareTo(y.LayoutSlot.X);
                    if (comparison == 0)
                    {
                        int index = this.collection.IndexOf(x);
                        comparison = index.CompareTo(this.collection.IndexOf(y));
                    }
                    return comparison;
                }
                else
                {
                    // In the horizontal orientation, the order of points in the layout slots is reversed.
                    int comparison = y.LayoutSlot.Y.CompareTo(x.LayoutSlot.Y);
                    if (comparison == 0)
                    {
                        int index = this.collection.IndexOf(y);
                        comparison = index.CompareTo(this.collection.IndexOf(x));
                    }
                    return comparison;
                }
            }
        }
    }
    /// <summary>
    /// Provides basic implementation for drawing cartesian series in <see cref="RadChartView"/>.
    /// </summary>
    public class CartesianSeriesDrawPart : ChartPointSeriesDrawPart
    {
        /// <summary>
        /// Initializes a new instance of the CartesianSeriesDrawPart class.
        /// </summary>
        /// <param name="series">The ChartSeries to draw.</param>
        /// <param name="renderer">A reference to the IChartRenderer.</param>
        public CartesianSeriesDrawPart(CartesianSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        /// <summary>
        /// Draws a line for this series.
        /// </summary>
        protected override void DrawLine()
        {
            // At least two positions are needed to form a line, so fewer draws nothing.
            var points = this.GetPointsPositionsArray();
            if (points.Length < 2)
            {
                return;
            }
            var path = this.GetLinePath();
            // The model layout slot is passed as the bounding rectangle the border painter uses
            // for the path.
            var rect = this.Element.Model.LayoutSlot.ToRectangleF();

            // The cast assumes this part is always driven by a cartesian renderer.
            var renderer = (CartesianRenderer)this.Renderer;

            RadGdiGraphics graphics = new RadGdiGraphics(renderer.Graphics);
            BorderPrimitiveImpl borderImpl = new BorderPrimitiveImpl(this.Element, null);
            // The line is stroked with the series element's own border settings.
            borderImpl.PaintBorder(graphics, null, path, rect);
        }

        /// <summary>
        /// Converts a slot position to a marker's top-left corner by adding the series offsets and
        /// subtracting half the size. For example, a slot at (40, 60), an offset of (10, 0) and a
        /// 6x6 size give (47, 57).
        /// </summary>
        protected override PointF GetPointLocation(RadRect pointSlot, SizeF pointSize)
        {
            
            return new PointF(
                    (float)pointSlot.X + this.OffsetX - pointSize.Width / 2f, 
                    (float)pointSlot.Y + this.OffsetY - pointSize.Height / 2f);
        }
    }

    /// <summary>
    /// Draws LineSeries in <see cref="RadChartView"/>.
    /// </summary>
    public class LineSeriesDrawPart : CartesianSeriesDrawPart
    {
        /// <summary>
        /// Initializes a new instance of the LineSeriesDrawPart class.
        /// </summary>
        /// <param name="series">The LineElement to draw.</param>
        /// <param name="renderer">A reference to the IChartRenderer.</param>
        public LineSeriesDrawPart(LineSeriesBase series, IChartRenderer renderer)
            :
            base(series, renderer)
        {
        }

        /// <summary>
        /// Draws line and points for this series.
        /// </summary>
        public override void DrawSeriesParts()
        {
            // The line is drawn first so the markers painted afterwards appear on top of it.
            this.DrawLine();
            this.DrawPoints();
        }

        /// <summary>
        /// Same as the base marker loop, but hidden children are kept out of the sorted list and
        /// empty data points are not painted. This matches GetPointsPositionsArray, which also
        /// skips hidden children, so index i in both lists refers to the same point.
        /// </summary>
        protected override void DrawPoints()
        {
            PointF[] pointsPositions = this.GetPointsPositionsArray();
            if(pointsPositions == null)
            {
                return;
            }
            RadGdiGraphics graphics = new RadGdiGraphics(this.Renderer.Surface as Graphics);
            List<DataPointElement> points = new List<DataPointElement>();
            DataPointElementLayoutSlotComparer layoutSlotsComparer = new DataPointElementLayoutSlotComparer();
            if (this.Renderer is CartesianRenderer)
            {
                layoutSlotsComparer.Vertical = ((CartesianRenderer)this.Renderer).Area.Orientation == Orientation.Vertical;
            }
            layoutSlotsComparer.Collection = this.Element.DataPoints;

            // Sort the children collection to ensure that the last points are drawn last
            for (int i = 0; i < this.Element.Children.Count; i++)
            {
                // Hidden children are left out here, as they are in GetPointsPositionsArray.
                // Otherwise the positions would shift against the elements.
                if (!this.Element.Children[i].IsVisible)
                {
                    continue;
                }
                DataPointElement element = this.Element.Children[i] as DataPointElement;
                int index = points.BinarySearch(element, layoutSlotsComparer);
                points.Insert(~index, element);
            }

            for (int i = 0; i < points.Count; i++)
            {
                DataPointElement element = points[i];
                // Empty data points keep their place in both lists, so later points stay aligned,
                // but nothing is drawn for them.
                if (element != null && element.IsVisible && !points[i].DataPoint.isEmpty &&
                    element.PointSize.Width >= 1f && element.PointSize.Height >= 1f)
                {
                    var size = element.PointSize;
                    var location = pointsPositions[i];
                    RectangleF innerRect = new RectangleF(location, size);
                    innerRect.Offset(size.Width / -2f, size.Height / -2f);

                    if (element.BackgroundShape != null)
                    {
                        element.BackgroundShape.Paint(graphics.UnderlayGraphics, innerRect);
                    }

                    GraphicsPath pointShape = null;
                    if (element.Shape != null)
                    {
                        pointShape = element.Shape.CreatePath(innerRect);
                    }
                    else
                    {
                        pointShape = new GraphicsPath();
                        pointShape.AddEllipse(innerRect);
                    }
                    if (pointShape != null)
                    {
                        FillPrimitiveImpl fillImpl = new FillPrimitiveImpl(element, null);
                        fillImpl.PaintFill(graphics, pointShape, innerRect);

                        BorderPrimitiveImpl borderImpl = new BorderPrimitiveImpl(element, null);
                        borderImpl.PaintBorder(graphics, null, pointShape, innerRect);

                        if (element.Image != null)
                        {
                            ImagePrimitiveImpl imagePrimitive = new ImagePrimitiveImpl(element);
                            imagePrimitive.PaintImage(graphics, 
                                element.Image, 
                                innerRect, 
                                element.ImageLayout, 
                                element.ImageAlignment,
                                element.ImageOpacity,
                                false);
                        }
                        pointShape.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Draws a line for this series.
        /// </summary>
        protected override void DrawLine()
        {
            // Each array is one unbroken run of visible, non-empty points. Runs are stroked
            // separately, so gaps appear where points are hidden or empty.
            var points = this.GetPointsPositionsArrays();
            foreach(var pointArray in points)
            {
                // GetLinePaths returns null for a run of fewer than two points, so an isolated
                // point produces no line.
                GraphicsPath path = GetLinePaths(pointArray);
                if (path != null)
                {
                    var rect = this.Element.Model.LayoutSlot.ToRectangleF();

                    var renderer = (CartesianRenderer)this.Renderer;

                    RadGdiGraphics graphics = new RadGdiGraphics(renderer.Graphics);
                    BorderPrimitiveImpl borderImpl = new BorderPrimitiveImpl(this.Element, null);
                    borderImpl.PaintBorder(graphics, null, path, rect);

                }
            }
        }

        /// <summary>
        /// Builds one position array for all visible points, sorted with the same rules as the
        /// marker elements. This keeps it aligned index by index with the list in DrawPoints.
        /// </summary>
        protected override PointF[] GetPointsPositionsArray()
        {
            var collection = new List<DataPoint>();

            DataPointLayoutSlotComparer comparer = new DataPointLayoutSlotComparer();
            // The cast assumes a cartesian renderer; the orientation selects ordering by X or by
            // descending Y.
            comparer.Vertical = ((CartesianRenderer)this.Renderer).Area.Orientation == Orientation.Vertical;
            comparer.Collection = this.Element.DataPoints;

            for (int i = 0; i < this.Element.Children.Count;i++ )
            {
                // points are sorted by their layout slot x coordinate and their index in the collection
                if (!this.Element.Children[i].IsVisible)
                {
                    // Hidden children are skipped. Visible points after them are still collected.
                    continue;
                }
                // Children[i] and DataPoints[i] are read at the same index, so the i-th child is
                // taken to belong to the i-th data point.
                int index = collection.BinarySearch(this.Element.DataPoints[i], comparer);
                collection.Insert(~index, this.Element.DataPoints[i]);

            }

            var array = new PointF[collection.Count];
            for (int i = 0; i < collection.Count; i++)
            {
                // Screen position is the slot's top-left plus the series offsets. For example, a
                // slot at (40, 60) with an offset of (5, 0) gives (45, 60).
                array[i] = new PointF(OffsetX + (float)collection[i].layoutSlot.X,
                    OffsetY + (float)collection[i].layoutSlot.Y);
            }

            return array;

        }

        /// <summary>
        /// Splits the points into runs at each hidden child or empty data point and returns one
        /// sorted position array per run. For example, points A, B, empty, C give [[A, B], [C]].
        /// Consecutive breaks, or a break at the start, produce no empty arrays because a run is
        /// only emitted when it holds points.
        /// </summary>
        protected virtual List<PointF[]> GetPointsPositionsArrays()
        {
            var points = new List<PointF[]>();

            var collection = new List<DataPoint>();

            DataPointLayoutSlotComparer comparer = new DataPointLayoutSlotComparer();
            comparer.Vertical = ((CartesianRenderer)this.Renderer).Area.Orientation == Orientation.Vertical;
            comparer.Collection = this.Element.DataPoints;

            for (int i = 0; i < this.Element.Children.Count; i++)
            {
                // points are sorted by their layout slot x coordinate and their index in the collection
                if (!this.Element.Children[i].IsVisible || this.Element.DataPoints[i].isEmpty)
                {
                    if (collection.Count > 0)
                    {
                        var pointArray = new PointF[collection.Count];
                        for (int j = 0; j < collection.Count; j++)
                        {
                            pointArray[j] = new PointF(OffsetX + (float)collection[j].layoutSlot.X,
                                OffsetY + (float)collection[j].layoutSlot.Y);
                        }
                        points.Add(pointArray);
                        // A fresh list starts the next run. The finished run has already been
                        // copied into pointArray.
                        collection = new List<DataPoint>();
                    }
                }
                else
                {
                    int index = collection.BinarySearch(this.Element.DataPoints[i], comparer);
                    collection.Insert(~index, this.Element.DataPoints[i]);
                }
            }

            // The last run has no break after it, so it is flushed here once the loop ends.
            if (collection.Count > 0)
            {
                var pointArray = new PointF[collection.Count];
                for (int j = 0; j < collection.Count; j++)
                {
                    pointArray[j] = new PointF(OffsetX + (float)collection[j].layoutSlot.X,
                        OffsetY + (float)collection[j].layoutSlot.Y);
                }
                points.Add(pointArray);
            }

            return points;
        }

        /// <summary>
        /// Builds one path through all the positions of GetPointsPositionsArray. Two points give a
        /// single segment. More points give a spline when the element is a LineSeries with Spline
        /// set, and straight segments otherwise. Fewer than two give null.
        /// </summary>
        protected override GraphicsPath GetLinePath()
        {
            var points = this.GetPointsPositionsArray();

            GraphicsPath path = new GraphicsPath();
            if (points.Length == 2)
            {
                path.AddLine(points[0], points[1]);
            }
            else if (points.Length > 1)
            {
                if (this.Element is LineSeries && ((LineSeries)this.Element).Spline)
                {
                    // SplineTension sets how tightly the curve follows the points.
                    path.AddCurve(points, ((LineSeries)this.Element).SplineTension);
                }
                else
                {
                    path.AddLines(points);
                }
            }
            else
            {
                return null;
            }
            return path;
        }

        /// <summary>
        /// Same path rules as GetLinePath, applied to a given run: two points give a segment, more
        /// give a spline or a polyline, and fewer than two give null.
        /// </summary>
        protected virtual GraphicsPath GetLinePaths(PointF[] points)
        {
            GraphicsPath path = new GraphicsPath();
            if (points.Length == 2)
            {
                path.AddLine(points[0], points[1]);
            }
            else if (points.Length > 1)
            {
                if (this.Element is LineSeries && ((LineSeries)this.Element).Spline)
                {
                    path.AddCurve(points, ((LineSeries)this.Element).SplineTension);
                }
                else
                {
                    path.AddLines(points);
                }
            }
            else
            {
                return null;
            }
            return path;
        }

    }

    /// <summary>
    /// Represents the drawing logic for an <see cref="AreaSeries"/> in a <see cref="RadChartViewElement"/>.
    /// </summary>
    public class AreaSeriesDrawPart : LineSeriesDrawPart
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="AreaSeriesDrawPart"/> class.
        /// </summary>
        /// <param name="series"></param>
        /// <param name="renderer"></param>
        public AreaSeriesDrawPart(AreaSeries series, IChartRenderer renderer)
            :
            base(series, renderer)
        {
        }

        /// <summary>
        /// Draws the area and points for this series.
        /// </summary>
        public override void DrawSeriesParts()
        {
            // No separate line is drawn. The upper boundary of the area is stroked as part of the
            // area outline, and markers are painted last so they appear on top.
            this.DrawArea();
            this.DrawPoints();
        }

        /// <summary>
        /// Draws the area for this series.
        /// </summary>
        protected override void DrawArea()
        {
            // Both casts assume the renderer is cartesian and the element is an AreaSeries.
            var renderer = (CartesianRenderer)this.Renderer;
            var series = this.Element as AreaSeries;

            var g = renderer.Graphics;


            RadGdiGraphics graphics = new RadGdiGraphics(g);
            var rect = this.Element.Model.layoutSlot.ToRectangleF();
            // The corners use Right - 1 and Bottom - 1 so they lie on the last pixel row and
            // column inside the clip rectangle. For example, an area of (10, 20, 100, 50) gives
            // topLeft (10, 20), topRight (109, 20), bottomRight (109, 69) and bottomLeft (10, 69).
            var area = renderer.Area.GetCartesianClipRect();
            var topLeft = new PointF(area.X, area.Y);
            var topRight = new PointF(area.Right - 1, area.Y);
            var bottomRight = new PointF(area.Right - 1, area.Bottom - 1);
            var bottomLeft = new PointF(area.X, area.Bottom - 1);

            var points = this.GetPointsPositionsArrays();
            foreach(var pointsArray in points)
            {
                // A run needs at least two points to enclose any area.
                if (pointsArray.Length < 2)
                {
                    continue;
                }
                GraphicsPath areaPath = GetLinePaths(pointsArray);
                if (areaPath != null)
                {

                    // In vertical orientation the path drops straight from the last point to the
                    // top or bottom edge, runs along that edge, and rises back to the first point.
                    // This fills the region between the line and that edge, from the first point's
                    // X to the last point's X. An inverse vertical axis uses the top edge instead
                    // of the bottom.
                    if (this.Element.View.GetArea<CartesianArea>().Orientation == Orientation.Vertical)
                    {
                        if (series.VerticalAxis.IsInverse)
                        {
                            areaPath.AddLine(pointsArray[pointsArray.Length - 1], new PointF(pointsArray[pointsArray.Length - 1].X, topRight.Y));
                            areaPath.AddLine(topRight, topLeft);
                            areaPath.AddLine(new PointF(pointsArray[0].X, topLeft.Y), pointsArray[0]);
                        }
                        else
                        {
                            areaPath.AddLine(pointsArray[pointsArray.Length - 1], new PointF(pointsArray[pointsArray.Length - 1].X, bottomRight.Y));
                            areaPath.AddLine(bottomRight, bottomLeft);
                            areaPath.AddLine(new PointF(pointsArray[0].X, bottomLeft.Y), pointsArray[0]);
                        }
                    }
                    else
                    {
                        // In horizontal orientation the path is closed through two corners of one
                        // side: the left side normally, the right side when the horizontal axis is
                        // inverse.
                        if (series.HorizontalAxis.IsInverse)
                        {
                            areaPath.AddLine(pointsArray[pointsArray.Length - 1], topRight);
                            areaPath.AddLine(topRight, bottomRight);
                            areaPath.AddLine(bottomRight, pointsArray[0]);
                        }
                        else
                        {
                            areaPath.AddLine(pointsArray[pointsArray.Length - 1], topLeft);
                            areaPath.AddLine(topLeft, bottomLeft);
                            areaPath.AddLine(bottomLeft, pointsArray[0]);
                        }
                    }

                    FillPrimitiveImpl fillImpl = new FillPrimitiveImpl(this.Element, null);
                    // The fill uses the series element's fill settings, with the model layout slot
                    // as the bounding rectangle.
                    fillImpl.PaintFill(graphics, areaPath, rect);
                    GraphicsPath path = new GraphicsPath();

                    //build the path used for the border of the area
                    AreaSeries areaSeries = (AreaSeries)this.Element;
                    // The outline is collected in one path, in the order left side, plot line,
                    // right side, then base edge, so that connected pieces join end to end.
                    path = new GraphicsPath();
                    // The left side segment runs from an edge corner to the first point. It is
                    // included for All, AllButPlotLine, LeftAndPoints and LeftLine.
                    if (areaSeries.StrokeMode == AreaSeriesStrokeMode.All ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.AllButPlotLine ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.LeftAndPoints ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.LeftLine)
                    {
                        if (this.Element.View.GetArea<CartesianArea>().Orientation == Orientation.Vertical)
                        {
                            if (series.VerticalAxis.IsInverse)
                            {
                                path.AddLine(topLeft, pointsArray[0]);
                            }
                            else
                            {
                                path.AddLine(bottomLeft, pointsArray[0]);
                            }
                        }
                        else
                        {
                            if (series.HorizontalAxis.IsInverse)
                            {
                                path.AddLine(bottomRight, pointsArray[0]);
                            }
                            else
                            {
                                path.AddLine(bottomLeft, pointsArray[0]);
                            }
                        }
                    }

                    // The line through the points is included for All, AllButPlotLine,
                    // LeftAndPoints, Points and RightAndPoints. Passing true to AddPath connects
                    // it to the figure that is already in the path.
                    if (areaSeries.StrokeMode == AreaSeriesStrokeMode.All ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.AllButPlotLine ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.LeftAndPoints ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.Points ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.RightAndPoints)
                    {
                        GraphicsPath linePath = GetLinePaths(pointsArray);
                        if (linePath != null)
                        {
                            path.AddPath(linePath, true);
                        }

                    }

                    // The right side segment runs from the last point to a corner chosen by
                    // orientation and axis inversion. It is included for All, AllButPlotLine,
                    // RightAndPoints and RightLine.
                    if (areaSeries.StrokeMode == AreaSeriesStrokeMode.All ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.AllButPlotLine ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.RightAndPoints ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.RightLine)
                    {
                        if (this.Element.View.GetArea<CartesianArea>().Orientation == Orientation.Vertical)
                        {
                            if (series.VerticalAxis.IsInverse)
                            {
                                path.AddLine(pointsArray[pointsArray.Length - 1], topRight);
                            }
                            else
                            {
                                path.AddLine(pointsArray[pointsArray.Length - 1], bottomRight);
                            }
                        }
                        else
                        {
                            if (series.HorizontalAxis.IsInverse)
                            {
                                path.AddLine(pointsArray[pointsArray.Length - 1], topRight);
                            }
                            else
                            {
                                path.AddLine(pointsArray[pointsArray.Length - 1], topLeft);
                            }
                        }
                    }

                    // The base edge along the clip rectangle is included only for All and
                    // PlotLine.
                    if (areaSeries.StrokeMode == AreaSeriesStrokeMode.All ||
                        areaSeries.StrokeMode == AreaSeriesStrokeMode.PlotLine)
                    {
                        if (this.Element.View.GetArea<CartesianArea>().Orientation == Orientation.Vertical)
                        {
                            if (series.VerticalAxis.IsInverse)
                            {
                                path.AddLine(topRight, topLeft);
                            }
                            else
                            {
                                path.AddLine(bottomRight, bottomLeft);
                            }
                        }
                        else
                        {
                            if (series.HorizontalAxis.IsInverse)
                            {
                                path.AddLine(topRight, bottomRight);
                            }
                            else
                            {
                                path.AddLine(bottomLeft, topLeft);
                            }
                        }
                    }

                    BorderPrimitiveImpl borderImpl = new BorderPrimitiveImpl(this.Element, null);
                    // The whole outline is stroked once with the series element's border settings.
                    borderImpl.PaintBorder(graphics, null, path, rect);
                    
                    //The image needs to be drawn manually since the area of the series may have holes, so the clip need to be set to the path.
                    if (areaSeries.Image != null)
                    {
                        g.SetClip(areaPath);
                        ImagePrimitiveImpl imagePrimitive = new ImagePrimitiveImpl(areaSeries);
                        imagePrimitive.PaintImage(graphics, areaSeries.Image, area, areaSeries.ImageLayout, areaSeries.ImageAlignment, areaSeries.ImageOpacity, false);
                        // Resets the clip so later drawing on the same Graphics is not limited to
                        // this run's area.
                        g.ResetClip();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Represents the drawing logic for an <see cref="Axis"/> in a <see cref="RadChartViewElement"/>.
    /// </summary>
    public class AxisDrawPart : DrawPart<Axis>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AxisDrawPart"/> class.
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="renderer"></param>
        public AxisDrawPart(Axis axis, IChartRenderer renderer)
            :
            base(axis, renderer)
        {
        }

        /// <summary>
        /// Draw the line and the ticks of the axis.
        /// </summary>
        public override void Draw()
        {
            // Nothing is drawn when the axis has no model or its layout slot has no valid size.
            bool isValid = this.IsElementValid();
            if (!isValid)
            {
                return;
            }

            //For zooming to work correctly, the ticks values and titles need to be recalculated after the size has changed
            this.Element.Model.OnZoomChanged();


            // The axis line and ticks are clipped to the slightly enlarged layout slot.
            Graphics g = Renderer.Surface as Graphics;
            
            RectangleF clipRect = this.GetClipRect();
            g.SetClip(clipRect);
            this.DrawAxis();
            this.DrawTicks();
            g.ResetClip();
            // Scale breaks are drawn after the clip is reset, so they may extend outside the axis
            // slot.
            this.DrawScaleBreaks();
        }

        /// <summary>
        /// Adds a check on the model and its layout slot size before deferring to the base validity
        /// check.
        /// </summary>
        protected override bool IsElementValid()
        {
            if (this.Element.Model == null || !this.Element.Model.layoutSlot.IsSizeValid())
            {
                return false;
            }
            return base.IsElementValid();
        }

        /// <summary>
        /// Gets the clip rect.
        /// </summary>
        /// <returns></returns>
        protected virtual RectangleF GetClipRect()
        {
            // Inflates the slot by one pixel on each side, so strokes on its border are not cut
            // off. For example, (0, 0, 100, 20) becomes (-1, -1, 102, 22).
            RectangleF rect = this.Element.Model.layoutSlot.ToRectangleF();
            rect.Inflate(1f, 1f);
            return rect;
        }

        /// <summary>
        /// Draws the line of the axis.
        /// </summary>
        protected virtual void DrawAxis()
        {
        }

        /// <summary>
        /// Draws the ticks.
        /// </summary>
        protected virtual void DrawTicks()
        {
        }

        /// <summary>
        /// Draws the scale breaks.
        /// </summary>
        protected virtual void DrawScaleBreaks()
        {
        }
    }

    /// <summary>
    /// Represents the drawing logic for an <see cref="AxisTitleElement"/> in a <see cref="RadChartViewElement"/>.
    /// </summary>
    public class AxisTitleDrawPart : AxisElementDrawPart
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AxisTitleDrawPart"/> class.
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="renderer"></param>
        public AxisTitleDrawPart(Axis axis, IChartRenderer renderer)
            :
            base(axis, renderer)
        {
        }
        /// <summary>
        /// Draws the axis title: it checks that the axis is valid and that the title is present,
        /// non-empty and visible, offsets its slot by the viewport, rotates by -90 degrees for
        /// second axes, paints background, fill, border and text, and then restores the graphics
        /// state.
        /// </summary>
        public override void Draw()
        {
            bool isValid = this.IsElementValid();
            if (!isValid)
            {
                return;
            }
            AxisTitleElement element = this.Element.TitleElement;
            // A missing, empty or hidden title draws nothing.
            if (element == null || string.IsNullOrEmpty(element.Text) || !element.IsVisible)
            {
                return;
            }
            Graphics g = Renderer.Surface as Graphics;
            RadGdiGraphics graphics = new RadGdiGraphics(g);

            RadRect layoutSlot = element.GetLayoutSlot();

            CartesianAxis axis = this.Element as CartesianAxis;
            if (axis !=null)
            {
                // Cartesian axes shift the title by the viewport offset so it moves with the plot
                // when scrolled or zoomed.
                layoutSlot.X += this.ViewportOffsetX;
                layoutSlot.Y += this.ViewportOffsetY;
            }

            // Saves the current rotation of the graphics.
            object state = graphics.SaveState();

            if (axis != null && axis.AxisType == AxisType.Second)
            {
               
                 // Moves the slot down by half its width before the rotation, and the translation
                 // below then positions the rotated title.
                 layoutSlot.Y += layoutSlot.Width / 2f;

                double angle = -90;

                // Turning by -90 degrees makes the title text run bottom to top.
                graphics.RotateTransform((float)angle);

                double newGraphX = GetHorizontalOffset(angle, layoutSlot.X, layoutSlot.Y);

                double newGraphY = GetVerticalOffset(angle, layoutSlot.X, layoutSlot.Y, newGraphX);

                graphics.TranslateTransform(-(float)newGraphY, (float)newGraphX);
            }

            RectangleF rect = layoutSlot.ToRectangleF();

            if(axis != null)
            {
                if (axis.AxisType == AxisType.Second)
                {
                    
                    // Shifts the title left by half its measured text width, placing it relative
                    // to the rotated axes.
                    rect.X -= (float)(this.Renderer.MeasureText(element.Text, element.Font).Width / 2);
                }

                // A second axis on the left or a first axis on the top moves the title down by its
                // top padding.
                if (axis.AxisType == AxisType.Second && axis.HorizontalLocation == AxisHorizontalLocation.Left ||
                    axis.AxisType == AxisType.First && axis.VerticalLocation == AxisVerticalLocation.Top)
                {
                    rect.Y = rect.Y + element.Padding.Top;
                }
            }

            if (element.BackgroundShape != null)
            {
                element.BackgroundShape.Paint(graphics.UnderlayGraphics, rect);
            }
            FillPrimitiveImpl fillImpl = new FillPrimitiveImpl(element, null);
            // Fill and border are painted over the full title rectangle before the text, so the
            // text is drawn on top of them.
            fillImpl.PaintFill(graphics, 0, SizeF.Empty, rect);

            BorderPrimitiveImpl borderImpl = new BorderPrimitiveImpl(element, null);
            borderImpl.PaintBorder(graphics, 0, SizeF.Empty, rect);
            Brush brush = new SolidBrush(element.ForeColor);

            try
            {
                // The text is drawn at the rectangle's top-left with the title's font and fore
                // color.
                g.DrawString(element.Text, element.Font, brush, rect.Location);
            }
            finally
            {
                if (brush != null)
                {
                    // The brush is disposed in finally so it is released even if DrawString
                    // throws.
                    brush.Dispose();
                }
            }
            
            if (axis!=null && axis.AxisType == AxisType.Second)
            {
                // The rotation and translation applied for second axes are cleared before the
                // saved state is restored.
                graphics.ResetTransform();
            }

            graphics.RestoreState(state);
        }
    }
}
