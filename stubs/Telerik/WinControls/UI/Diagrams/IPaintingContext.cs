// Part of the stand-in for the UI library's diagram: the surface the diagram's elements paint on.
using System.Drawing;
using Point = Telerik.Windows.Diagrams.Core.Point;

namespace Telerik.WinControls.UI.Diagrams
{
    public interface IPaintingContext
    {
        SizeF ScaleFactor { get; }

        RectangleF ClipBounds { get; set; }

        void FillRectangle(RectangleF rectanlge, Brush color);

        void DrawRectangle(RectangleF rectangle, Pen pen);

        void FillEllipse(RectangleF rectanlge, Brush color);

        void DrawEllipse(RectangleF rectangle, Pen pen);

        void InvertRectangle(RectangleF rectangle);

        void DrawLine(PointF startPoint, PointF endPoint, Pen pen);

        void DrawLines(PointF[] pointF, Pen pen);

        void DrawPolygon(Point[] pointF, Pen pen);

        void DrawPath(Point[] pointF, Pen pen);

        void FillPolygon(Point[] pointF, Brush brush);

        void DrawImage(System.Drawing.Image image, RectangleF rectangle, double opacity);

        void ScaleTransformation(float x, float y);

        void ResetTransformation();
    }
}
