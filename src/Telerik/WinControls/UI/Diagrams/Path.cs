/*
 * Paints a Geometry object. PaintCore skips a null Data and otherwise hands the geometry to
 * PaintGeometry. PaintGeometry dispatches by type: it recurses into groups, fills and strokes
 * rectangles, and flattens path figures into point lists that are stroked and then filled.
 * Geometry and segment types it does not recognise draw nothing. MeasureOverride reports the
 * rectangle's size when Data is a RectangleGeometry and otherwise defers to the base class.
 */
using System.Collections.Generic;
using System.Drawing;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.UI.Diagrams.MissingTypes;
using Point = Telerik.Windows.Diagrams.Core.Point;

namespace Telerik.WinControls.UI.Diagrams
{
    /// <summary>
    /// Represents a visual element drawn with Path Geometry.
    /// </summary>
    public class Path : Shape
    {
        private Geometry geometry;
        /// <summary>
        /// Gets or sets a value that specifies a path geometry that describes the shape to be drawn.
        /// </summary>
        public Geometry Data
        {
            get { return this.geometry; }
            set { this.geometry = value; }
        }

        protected override void PaintCore(IPaintingContext context)
        {
            if (this.geometry == null)
            {
                return;
            }

            this.PaintGeometry(context, this.geometry);
        }

        /// <summary>
        /// Virtual, as are the rectangle and path painters, so subclasses can change how each
        /// geometry kind is drawn.
        /// </summary>
        protected virtual void PaintGeometry(IPaintingContext context, Geometry geometry)
        {
            //Paint Geometry Group
            GeometryGroup geometryGroup = geometry as GeometryGroup;
            if (geometryGroup != null)
            {
                // Children are painted depth-first in collection order, so later children draw
                // over earlier ones.
                foreach (var childGeometry in geometryGroup.Children)
                {
                    this.PaintGeometry(context, childGeometry);
                }

                return;
            }

            RectangleGeometry rectGeometry = geometry as RectangleGeometry;
            if (rectGeometry != null)
            {
                this.PaintRectangleGeometry(context, rectGeometry);
                return;
            }

            PathGeometry pathGeometry = geometry as PathGeometry;
            if (pathGeometry != null)
            {
                this.PaintPathGeometry(context, pathGeometry);
            }
        }
        
        protected virtual void PaintRectangleGeometry(IPaintingContext context, RectangleGeometry rectGeometry)
        {
            // The fill is painted before the stroke, so the outline stays on top.
            if (this.Fill != null)
            {
                context.FillRectangle(rectGeometry.Rect, this.Fill);
            }

            using (Pen pen = this.GetStrokePen())
            {
                if (pen != null)
                {
                    context.DrawRectangle(rectGeometry.Rect, pen);
                }
            }
        }

        protected virtual void PaintPathGeometry(IPaintingContext context, PathGeometry pathGeometry)
        {
            // One pen serves every figure and is disposed after the loop. A null pen skips
            // outlines, but fills are still painted.
            using (Pen pen = this.GetStrokePen())
            {
                foreach (PathFigure figure in pathGeometry.Figures)
                {
                    List<Point> points = this.GetFigurePoints(figure);
                    if (points.Count == 0)
                    {
                        continue;
                    }

                    if (pen != null)
                    {
                        if (figure.IsClosed)
                        {
                            context.DrawPolygon(points.ToArray(), pen);
                        }
                        else
                        {
                            context.DrawPath(points.ToArray(), pen);
                        }
                    }

                    // Here the fill is painted after the outline, so it draws over the outline's
                    // inner half. This is the opposite order from PaintRectangleGeometry.
                    if (figure.IsFilled && this.Fill != null)
                    {
                        context.FillPolygon(points.ToArray(), this.Fill);
                    }
                }
            }
        }

        /// <summary>
        /// Flattens a figure into its start point, then each LineSegment's point and each
        /// PolyLineSegment's points, in order. Segments of any other type contribute no points.
        /// </summary>
        private List<Point> GetFigurePoints(PathFigure figure)
        {
            List<Point> points = new List<Point>();
            points.Add(figure.StartPoint);
            foreach (var segment in figure.Segments)
            {
                LineSegment line = segment as LineSegment;
                if (line != null)
                {
                    points.Add(line.Point);
                }
                else
                {
                    PolyLineSegment polyLine = segment as PolyLineSegment;
                    if (polyLine != null)
                    {
                        points.AddRange(polyLine.Points);
                    }
                }
            }

            if (figure.IsClosed)
            {
                points.Insert(0, figure.StartPoint);
            }

            return points;
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            // The size is the rectangle's width and height. Its X/Y offset and availableSize are
            // ignored.
            RectangleGeometry rectGeometry = this.Data as RectangleGeometry;
            if (rectGeometry != null)
            {
                return new SizeF(rectGeometry.Rect.Width, rectGeometry.Rect.Height);
            }
            else
            {
                return base.MeasureOverride(availableSize);
            }
        }
    }
}
