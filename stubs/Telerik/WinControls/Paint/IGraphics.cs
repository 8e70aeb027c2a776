// Part of the stand-in for the UI library: the drawing surface elements paint on.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls.Paint
{
    public interface IGraphics
    {
        Graphics UnderlayGraphics { get; }

        float Opacity { get; }

        object SaveState();

        void RestoreState(object state);

        void ChangeOpacity(float opacity);

        void RestoreOpacity();

        void ChangeSmoothingMode(SmoothingMode smoothingMode);

        void RestoreSmoothingMode();

        void TranslateTransform(float dx, float dy);

        void RotateTransform(float angle);

        void ScaleTransform(SizeF scale);

        void ResetTransform();

        void SetClip(Rectangle rectangle);

        void ResetClip();

        void FillRectangle(Rectangle rectangle, Color color);

        void FillRectangle(RectangleF rectangle, Color color);

        void DrawRectangle(Rectangle rectangle, Color color);

        void FillPath(Color color, GraphicsPath path);

        void DrawPath(GraphicsPath path, Color color, float width);

        void DrawLine(Color color, float x1, float y1, float x2, float y2);

        void DrawString(string text, RectangleF rectangle, Font font, Color color, StringFormat format);

        void DrawBitmap(Image image, int x, int y);

        void DrawBitmap(Image image, int x, int y, int width, int height);
    }
}
