// Part of the stand-in for the UI library's diagram: a painting context that draws on a GDI+ surface.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using Point = Telerik.Windows.Diagrams.Core.Point;

namespace Telerik.WinControls.UI.Diagrams
{
    public class GDIPaintingContext : PaintingContext
    {
        private readonly Graphics graphics;

        public GDIPaintingContext(Graphics graphics)
        {
            this.graphics = graphics;
        }

        public Graphics Graphics
        {
            get { return this.graphics; }
        }

        public override void FillRectangle(RectangleF rectanlge, Brush color)
        {
            this.graphics.FillRectangle(color, rectanlge);
        }

        public override void DrawRectangle(RectangleF rectangle, Pen pen)
        {
            this.graphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        public override void FillEllipse(RectangleF rectanlge, Brush color)
        {
            this.graphics.FillEllipse(color, rectanlge);
        }

        public override void DrawEllipse(RectangleF rectangle, Pen pen)
        {
            this.graphics.DrawEllipse(pen, rectangle);
        }

        public override void InvertRectangle(RectangleF rectangle)
        {
            using (Brush brush = new SolidBrush(Color.FromArgb(96, Color.Gray)))
            {
                this.graphics.FillRectangle(brush, rectangle);
            }
        }

        public override void DrawLine(PointF startPoint, PointF endPoint, Pen pen)
        {
            this.graphics.DrawLine(pen, startPoint, endPoint);
        }

        public override void DrawLines(PointF[] pointF, Pen pen)
        {
            if (pointF.Length > 1)
            {
                this.graphics.DrawLines(pen, pointF);
            }
        }

        public override void DrawPolygon(Point[] pointF, Pen pen)
        {
            if (pointF.Length > 1)
            {
                this.graphics.DrawPolygon(pen, ToPoints(pointF));
            }
        }

        public override void DrawPath(Point[] pointF, Pen pen)
        {
            if (pointF.Length > 1)
            {
                this.graphics.DrawLines(pen, ToPoints(pointF));
            }
        }

        public override void FillPolygon(Point[] pointF, Brush brush)
        {
            if (pointF.Length > 2)
            {
                this.graphics.FillPolygon(brush, ToPoints(pointF));
            }
        }

        public override void DrawImage(System.Drawing.Image image, RectangleF rectangle, double opacity)
        {
            using (ImageAttributes attributes = new ImageAttributes())
            {
                ColorMatrix matrix = new ColorMatrix { Matrix33 = (float)opacity };
                attributes.SetColorMatrix(matrix);
                System.Drawing.Rectangle target = System.Drawing.Rectangle.Round(rectangle);
                this.graphics.DrawImage(image, target, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        protected override void ScaleTransformationOverride(float x, float y)
        {
            this.graphics.ScaleTransform(x, y);
        }

        protected override void ResetTransformationOverride()
        {
            this.graphics.ResetTransform();
        }

        private static PointF[] ToPoints(Point[] points)
        {
            return points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
        }
    }
}
