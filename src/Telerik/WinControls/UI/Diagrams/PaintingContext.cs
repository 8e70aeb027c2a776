/*
 * Abstract drawing surface. Subclasses supply every primitive, from rectangles and ellipses to
 * polygons, paths and images, while this base tracks the current scale and clip bounds.
 * ScaleTransformation and ResetTransformation are the public way to change scale. Each first
 * records the factor in ScaleFactor and then calls the matching override, so the override already
 * sees the new factor. ScaleFactor starts at 1×1 and only this class or subclasses may set it;
 * ClipBounds is plain storage.
 */
using Telerik.WinControls.Paint;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Primitives;
using System.Drawing;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Telerik.Windows.Diagrams.Core;
    using Telerik.WinControls.Paint;
    using Telerik.WinControls.Primitives;
    using Point = Telerik.Windows.Diagrams.Core.Point;

    public abstract class PaintingContext : IPaintingContext
    {
        private SizeF scaleFactor = new SizeF(1, 1);
        private RectangleF clipBounds;

        public abstract void FillRectangle(RectangleF rectanlge, Brush color);
        public abstract void DrawRectangle(RectangleF rectangle, Pen pen);

        public abstract void FillEllipse(RectangleF rectanlge, Brush color);
        public abstract void DrawEllipse(RectangleF rectangle, Pen pen);

        public abstract void InvertRectangle(RectangleF rectangle);

        public abstract void DrawLine(PointF startPoint, PointF endPoint, Pen pen);

        public abstract void DrawLines(PointF[] pointF, Pen pen);
        /// <summary>
        /// These take the diagram core Point, per the alias above, while DrawLine and DrawLines
        /// take System.Drawing PointF.
        /// </summary>
        public abstract void DrawPolygon(Point[] pointF, Pen pen);
        public abstract void DrawPath(Point[] pointF, Pen pen);

        public abstract void FillPolygon(Point[] pointF, Brush brush);

        public abstract void DrawImage(System.Drawing.Image image, RectangleF rectangle, double opacity);

        public SizeF ScaleFactor
        {
            get
            {
                return this.scaleFactor;
            }
            protected set
            {
                this.scaleFactor = value;
            }
        }

        public RectangleF ClipBounds
        {
            get
            {
                return this.clipBounds;
            }
            set
            {
                this.clipBounds = value;
            }
        }

        protected abstract void ScaleTransformationOverride(float x, float y);

        protected abstract void ResetTransformationOverride();

        /// <summary>
        /// For example, ScaleTransformation(2, 0.5) sets ScaleFactor to width 2 and height 0.5
        /// before the subclass applies the transform.
        /// </summary>
        public void ScaleTransformation(float x, float y)
        {
            this.ScaleFactor = new SizeF(x, y);
            this.ScaleTransformationOverride(x, y);
        }

        public void ResetTransformation()
        {
            // Restores the 1×1 factor that a new context starts with.
            this.ScaleFactor = new SizeF(1, 1);
            this.ResetTransformationOverride();
        }
    }
}
