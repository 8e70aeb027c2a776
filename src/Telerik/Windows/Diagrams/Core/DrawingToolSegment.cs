namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telerik.WinControls.UI.Diagrams.MissingTypes;
    using Telerik.WinControls.UI.Diagrams;

    /// <summary>
    /// Represents a single segment of <see cref="GeometryDrawingTool"/>
    /// </summary>
    public sealed class DrawingToolSegment
    {
        /// <summary>
        /// The constructor is private, so instances come only from the Create overloads.
        /// </summary>
        private DrawingToolSegment()
        {
        }

        /// <summary>
        /// Gets the anchor point 1
        /// </summary>
        public Point AnchorPoint1
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the anchor point 2
        /// </summary>
        public Point AnchorPoint2
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the control point 1
        /// </summary>
        public Point ControlPoint1
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the control point 2
        /// </summary>
        public Point ControlPoint2
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value determining whether the segment is a line
        /// </summary>
        public bool IsLine
        {
            get
            {
                // For an incomplete segment the second points are still default. Create(a, c) with
                // a equal to c therefore also reports a line.
                return this.AnchorPoint1 == this.ControlPoint1 && this.AnchorPoint2 == this.ControlPoint2;
            }
        }

        /// <summary>
        /// Gets a value determining whether the segment is complete
        /// </summary>
        public bool IsComplete
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates a segment
        /// </summary>
        /// <returns>The segment</returns>
        public static DrawingToolSegment Create()
        {
            var result = new DrawingToolSegment();
            // With no points set, all four points are default and the segment stays incomplete.
            result.IsComplete = false;
            return result;
        }

        /// <summary>
        /// Create a segment
        /// </summary>
        /// <param name="anchorPoint1">The anchor point 1</param>
        /// <param name="controlPoint1">The control point 1</param>
        /// <returns>The segment</returns>
        public static DrawingToolSegment Create(Point anchorPoint1, Point controlPoint1)
        {
            var result = Create();
            // Only the first anchor and control are set. The segment stays incomplete, so
            // GetBounds returns Rect.Empty and GetPathSegment returns null.
            result.AnchorPoint1 = anchorPoint1;
            result.ControlPoint1 = controlPoint1;
            return result;
        }

        /// <summary>
        /// Creates a segment
        /// </summary>
        /// <param name="anchorPoint1">The anchor point 1</param>
        /// <param name="anchorPoint2">The anchor point 2</param>
        /// <param name="controlPoint1">The control point 1</param>
        /// <param name="controlPoint2">The control point 2</param>
        /// <returns>The segment</returns>
        public static DrawingToolSegment Create(Point anchorPoint1, Point anchorPoint2, Point controlPoint1, Point controlPoint2)
        {
            // The parameter order is anchors first, then controls. Only this overload marks a
            // segment complete.
            var result = Create(anchorPoint1, controlPoint1);
            result.AnchorPoint2 = anchorPoint2;
            result.ControlPoint2 = controlPoint2;
            result.IsComplete = true;
            return result;
        }

        /// <summary>
        /// Obtains segments via anchor points and control points
        /// </summary>
        /// <param name="anchorPoints">The available anchor points</param>
        /// <param name="controlPoints">The available control points</param>
        /// <returns>A collection of segments</returns>
        public static IEnumerable<DrawingToolSegment> GetSegments(IEnumerable<Point> anchorPoints, IEnumerable<Point> controlPoints)
        {
            var result = new List<DrawingToolSegment>();
            // A null or empty anchor sequence yields an empty list. Non-empty anchors with null
            // controls throw ArgumentNullException from ToList.
            if (anchorPoints != null && anchorPoints.Count() != 0)
            {
                var anchors = anchorPoints.ToList();
                // Controls must hold at least as many items as anchors, or indexing below throws
                // ArgumentOutOfRangeException.
                var controls = controlPoints.ToList();
                int count = anchors.Count;
                // With a single anchor, one incomplete segment is returned. It has empty bounds
                // and no path segment.
                if (count > 1)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Each segment joins anchor i to anchor i + 1, so n anchors give n - 1
                        // segments. For example, 3 anchors give the segments (0,1) and (1,2).
                        if (i + 1 >= count)
                        {
                            break;
                        }

                        Point anchor1 = anchors[i];
                        Point anchor2 = anchors[i + 1];
                        Point control1 = controls[i];
                        Point control2 = controls[i + 1];

                        // When both controls coincide with their anchors, both controls become the
                        // anchors themselves and the segment is a line.
                        if (anchor1 == control1 && anchor2 == control2)
                        {
                            // it's a line
                            result.Add(Create(anchor1, anchor2, anchor1, anchor2));
                        }
                        else
                        {
                            // control2 is not used directly. It goes through Utils.MirrorPoint
                            // with anchor2 before becoming the second control point.
                            result.Add(Create(anchor1, anchor2, control1, Utils.MirrorPoint(control2, anchor2)));
                        }
                    }
                }
                else if (count == 1)
                {
                    // handles a situation when we have only a point -> start editing mode and move ze mouse
                    result.Add(Create(anchors[0], controls[0]));
                }
            }

            return result;
        }

        /// <summary>
        /// Obtains the segments rect
        /// </summary>
        /// <param name="segments">The segments</param>
        /// <returns>The rect that embraces the segments</returns>
        public static Rect GetSegmentsRect(IEnumerable<DrawingToolSegment> segments)
        {
            var rects = segments.Select(x => x.GetBounds());

            // The seed is Rect.Empty, so an empty segment sequence returns Rect.Empty.
            return rects.Aggregate(Rect.Empty, (current, total) =>
            {
                var result = Utils.Union(current, total);
                total = result;
                return result;
            });
        }

        /// <summary>
        /// Obtains the normalization point regarding the given segments
        /// </summary>
        /// <param name="segments">The segments</param>
        /// <returns>The normalization point</returns>
        public static Point GetNormalizationPoint(IEnumerable<DrawingToolSegment> segments)
        {
            // A null sequence throws. Count and GetSegmentsRect each enumerate the sequence, so a
            // lazy source is evaluated more than once.
            if (segments.Count() > 0)
            {
                Rect rect = GetSegmentsRect(segments);
                // When the combined rect is empty, the first segment's first anchor is used
                // instead of the rect's top left.
                return rect.IsEmpty ?
                    segments.FirstOrDefault().AnchorPoint1 :
                    rect.TopLeft();
            }

            // With no segments, the origin is returned.
            return new Point(0.0, 0.0);
        }

        /// <summary>
        /// Obtains the bounds of the segment
        /// </summary>
        /// <returns>The bounds</returns>
        public Rect GetBounds()
        {
            if (!this.IsComplete)
            {
                return Rect.Empty;
            }

            PathGeometry geometry = new PathGeometry();
            PathFigure figure = new PathFigure() { StartPoint = this.AnchorPoint1 };
            // A default Point is passed so the segment is built from unshifted coordinates,
            // matching the unshifted StartPoint.
            figure.Segments.Add(this.GetPathSegment(new Point()));

            geometry.Figures.Add(figure);

            return geometry.Bounds;
        }

        /// <summary>
        /// Obtains the path segment and normalize the points regarding the normalization point
        /// </summary>
        /// <param name="normalizationPoint">The normalization point</param>
        /// <returns>The path segment</returns>
        public PathSegment GetPathSegment(Point normalizationPoint)
        {
            if (!this.IsComplete)
            {
                return null;
            }

            // AnchorPoint1 is not passed through Substract here. The caller sets the figure's
            // StartPoint itself, as GetBounds does.
            var ap2 = this.AnchorPoint2.Substract(normalizationPoint);
            var cp1 = this.ControlPoint1.Substract(normalizationPoint);
            var cp2 = this.ControlPoint2.Substract(normalizationPoint);

            if (this.IsLine)
            {
                // A line needs only its end point, so both control points are ignored.
                return new LineSegment() { Point = ap2 };
            }
            else
            {
                // This is a cubic Bezier: Point1 and Point2 are the controls and Point3 is the end
                // anchor.
                return new BezierSegment() { Point1 = cp1, Point2 = cp2, Point3 = ap2 };
            }
        }
    }
}
