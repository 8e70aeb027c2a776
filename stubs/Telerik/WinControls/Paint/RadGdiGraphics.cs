// Part of the stand-in for the UI library: the GDI+ drawing surface: wraps a Graphics and remembers states, opacity and smoothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Telerik.WinControls.Paint
{
    public class RadGdiGraphics : IGraphics, IDisposable
    {
        private static Graphics measurementGraphics;

        private readonly Stack<SmoothingMode> smoothingModes = new Stack<SmoothingMode>();
        private readonly Stack<float> opacities = new Stack<float>();
        private readonly Stack<GraphicsState> states = new Stack<GraphicsState>();

        public RadGdiGraphics(Graphics graphics)
        {
            this.Graphics = graphics;
            this.Opacity = 1f;
        }

        /// <summary>A graphics over a 1x1 bitmap for measuring text outside painting.</summary>
        public static Graphics MeasurementGraphics
        {
            get { return measurementGraphics ?? (measurementGraphics = Graphics.FromImage(new Bitmap(1, 1))); }
        }

        public Graphics Graphics { get; private set; }

        public Graphics UnderlayGraphics
        {
            get { return this.Graphics; }
        }

        public float Opacity { get; private set; }

        public RectangleF ClipBounds
        {
            get { return this.Graphics.VisibleClipBounds; }
        }

        public object SaveState()
        {
            GraphicsState state = this.Graphics.Save();
            this.states.Push(state);
            return state;
        }

        /// <summary>Restores the last saved state.</summary>
        public void RestoreState()
        {
            if (this.states.Count > 0)
            {
                this.Graphics.Restore(this.states.Pop());
            }
        }

        public void RestoreState(object state)
        {
            GraphicsState graphicsState = state as GraphicsState;
            if (graphicsState == null)
            {
                this.RestoreState();
                return;
            }

            while (this.states.Count > 0 && this.states.Pop() != graphicsState)
            {
            }

            this.Graphics.Restore(graphicsState);
        }

        public void ChangeOpacity(float opacity)
        {
            this.opacities.Push(this.Opacity);
            this.Opacity = Math.Max(0f, Math.Min(1f, opacity));
        }

        public void RestoreOpacity()
        {
            if (this.opacities.Count > 0)
            {
                this.Opacity = this.opacities.Pop();
            }
        }

        public void ChangeSmoothingMode(SmoothingMode smoothingMode)
        {
            this.smoothingModes.Push(this.Graphics.SmoothingMode);
            this.Graphics.SmoothingMode = smoothingMode;
        }

        public void RestoreSmoothingMode()
        {
            if (this.smoothingModes.Count > 0)
            {
                this.Graphics.SmoothingMode = this.smoothingModes.Pop();
            }
        }

        public void TranslateTransform(float dx, float dy)
        {
            this.Graphics.TranslateTransform(dx, dy);
        }

        public void RotateTransform(float angle)
        {
            this.Graphics.RotateTransform(angle);
        }

        public void ScaleTransform(SizeF scale)
        {
            this.Graphics.ScaleTransform(scale.Width, scale.Height);
        }

        public void ScaleTransform(float sx, float sy)
        {
            this.Graphics.ScaleTransform(sx, sy);
        }

        public void ResetTransform()
        {
            this.Graphics.ResetTransform();
        }

        public void SetClip(Rectangle rectangle)
        {
            this.Graphics.SetClip(rectangle, CombineMode.Intersect);
        }

        public void SetClip(GraphicsPath path)
        {
            this.Graphics.SetClip(path, CombineMode.Intersect);
        }

        public void ResetClip()
        {
            this.Graphics.ResetClip();
        }

        public void FillRectangle(Rectangle rectangle, Color color)
        {
            this.FillRectangle((RectangleF)rectangle, color);
        }

        public void FillRectangle(RectangleF rectangle, Color color)
        {
            using (SolidBrush brush = new SolidBrush(this.Fade(color)))
            {
                this.Graphics.FillRectangle(brush, rectangle);
            }
        }

        public void FillRectangle(Brush brush, RectangleF rectangle)
        {
            this.Graphics.FillRectangle(brush, rectangle);
        }

        public void DrawRectangle(Rectangle rectangle, Color color)
        {
            using (Pen pen = new Pen(this.Fade(color)))
            {
                this.Graphics.DrawRectangle(pen, rectangle);
            }
        }

        public void FillPath(Color color, GraphicsPath path)
        {
            using (SolidBrush brush = new SolidBrush(this.Fade(color)))
            {
                this.Graphics.FillPath(brush, path);
            }
        }

        public void FillPath(Brush brush, GraphicsPath path)
        {
            this.Graphics.FillPath(brush, path);
        }

        public void DrawPath(GraphicsPath path, Color color, float width)
        {
            using (Pen pen = new Pen(this.Fade(color), width))
            {
                this.Graphics.DrawPath(pen, path);
            }
        }

        public void DrawPath(Pen pen, GraphicsPath path)
        {
            this.Graphics.DrawPath(pen, path);
        }

        public void DrawPath(GraphicsPath path, Color color, PenAlignment alignment, float width)
        {
            using (Pen pen = new Pen(this.Fade(color), width))
            {
                pen.Alignment = alignment;
                this.Graphics.DrawPath(pen, path);
            }
        }

        public void DrawLine(Color color, float x1, float y1, float x2, float y2)
        {
            using (Pen pen = new Pen(this.Fade(color)))
            {
                this.Graphics.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        public void DrawLine(Pen pen, PointF p1, PointF p2)
        {
            this.Graphics.DrawLine(pen, p1, p2);
        }

        /// <summary>Draws text across (Horizontal) or turned a quarter left (Vertical), flipped upside down when asked.</summary>
        public void DrawString(string text, RectangleF rectangle, Font font, Color color, StringFormat format, System.Windows.Forms.Orientation orientation, bool flipText)
        {
            DrawString(this, text, rectangle, font, color, format, orientation, flipText);
        }

        public void DrawString(string text, RectangleF rectangle, Font font, Color color, StringFormat format)
        {
            using (SolidBrush brush = new SolidBrush(this.Fade(color)))
            {
                this.Graphics.DrawString(text, font, brush, rectangle, format);
            }
        }

        /// <summary>Draws the text in the rectangle on any surface, turned a quarter left for vertical text and a half more when flipped.</summary>
        public static void DrawString(IGraphics graphics, string text, RectangleF rectangle, Font font, Color color, StringFormat format, System.Windows.Forms.Orientation orientation, bool flipText)
        {
            float angle = (orientation == System.Windows.Forms.Orientation.Vertical ? -90f : 0f) + (flipText ? 180f : 0f);
            if (angle == 0f)
            {
                graphics.DrawString(text, rectangle, font, color, format);
                return;
            }

            object state = graphics.SaveState();
            graphics.TranslateTransform(rectangle.X + rectangle.Width / 2f, rectangle.Y + rectangle.Height / 2f);
            graphics.RotateTransform(angle);
            SizeF size = orientation == System.Windows.Forms.Orientation.Vertical ? new SizeF(rectangle.Height, rectangle.Width) : rectangle.Size;
            graphics.DrawString(text, new RectangleF(-size.Width / 2f, -size.Height / 2f, size.Width, size.Height), font, color, format);
            graphics.RestoreState(state);
        }

        public void DrawBitmap(Image image, int x, int y)
        {
            this.DrawBitmap(image, x, y, image.Width, image.Height);
        }

        public void DrawBitmap(Image image, int x, int y, int width, int height)
        {
            if (this.Opacity >= 1f)
            {
                this.Graphics.DrawImage(image, x, y, width, height);
                return;
            }

            using (ImageAttributes attributes = new ImageAttributes())
            {
                ColorMatrix matrix = new ColorMatrix();
                matrix.Matrix33 = this.Opacity;
                attributes.SetColorMatrix(matrix);
                this.Graphics.DrawImage(image, new Rectangle(x, y, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        public void Dispose()
        {
        }

        private Color Fade(Color color)
        {
            return this.Opacity >= 1f ? color : Color.FromArgb((int)(color.A * this.Opacity), color);
        }
    }
}
