// Part of the stand-in for the UI library's diagram: the service that pans and zooms the diagram surface: a surface point is the translation plus the scale offset plus the diagram point times the scale.
using System;
using Telerik.WinControls.UI.Diagrams.Primitives;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class DiagramTransformationService
    {
        public DiagramTransformationService()
        {
            this.ScaleX = 1;
            this.ScaleY = 1;
            this.TargetZoom = 1;
        }

        public event EventHandler<DiagramTransformationEventArgs> TransformationStarted;

        public event EventHandler<DiagramTransformationEventArgs> TransformationCompleted;

        public double TranslationX { get; private set; }

        public double TranslationY { get; private set; }

        public double ScaleX { get; private set; }

        public double ScaleY { get; private set; }

        public double ScaleOffsetX { get; private set; }

        public double ScaleOffsetY { get; private set; }

        public double TargetZoom { get; private set; }

        public bool IsTransformationRunning { get; private set; }

        public bool IsZoomTransformationRunning { get; private set; }

        public RadElement Target { get; private set; }

        public static double CoerceZoom(double zoom)
        {
            if (double.IsNaN(zoom) || double.IsInfinity(zoom))
            {
                return 1;
            }

            return Math.Max(DiagramConstants.MinimumZoom, Math.Min(DiagramConstants.MaximumZoom, zoom));
        }

        /// <summary>
        /// The pan and zoom that show the bounds in the viewport inside the margin, centred.
        /// </summary>
        public static FitInfo CalculateFit(Rect bounds, Rect viewport, Thickness margin)
        {
            double width = viewport.Width - margin.Left - margin.Right;
            double height = viewport.Height - margin.Top - margin.Bottom;
            double zoom = CoerceZoom(Math.Min(width / Math.Max(bounds.Width, 1), height / Math.Max(bounds.Height, 1)));
            double x = margin.Left + ((width - (bounds.Width * zoom)) / 2) - (bounds.X * zoom);
            double y = margin.Top + ((height - (bounds.Height * zoom)) / 2) - (bounds.Y * zoom);
            return new FitInfo { PanOffset = new Point(x, y), ZoomLevel = zoom, ZoomCenter = new Point(0, 0) };
        }

        /// <summary>
        /// The pan and zoom that put the position at the top left corner of the view.
        /// </summary>
        public static FitInfo CalculateFit(Point position, Point zoomPoint, double zoom)
        {
            zoom = CoerceZoom(zoom);
            return new FitInfo { PanOffset = new Point(-position.X * zoom, -position.Y * zoom), ZoomLevel = zoom, ZoomCenter = zoomPoint };
        }

        public void ApplyTransform(RadElement target, ManipulationAdorner adorner)
        {
            this.Target = target;
        }

        public void Pan(double x, double y)
        {
            this.OnStarted(DiagramTransformationType.Pan);
            this.TranslationX = x;
            this.TranslationY = y;
            this.OnCompleted(DiagramTransformationType.Pan);
        }

        public void Zoom(double newZoom, Point zoomPoint, ZoomType zoomType, bool useAnimation, Rect adornerBounds)
        {
            newZoom = CoerceZoom(newZoom);
            this.TargetZoom = newZoom;
            this.OnStarted(DiagramTransformationType.Zoom);
            if (zoomType == ZoomType.Absolute)
            {
                this.ScaleOffsetX = (1 - newZoom) * zoomPoint.X;
                this.ScaleOffsetY = (1 - newZoom) * zoomPoint.Y;
            }
            else
            {
                this.ScaleOffsetX += (this.ScaleX - newZoom) * zoomPoint.X;
                this.ScaleOffsetY += (this.ScaleY - newZoom) * zoomPoint.Y;
            }

            this.ScaleX = newZoom;
            this.ScaleY = newZoom;
            this.OnCompleted(DiagramTransformationType.Zoom);
        }

        public Point TransformToOriginal(Point point)
        {
            return new Point((point.X - this.TranslationX - this.ScaleOffsetX) / this.ScaleX, (point.Y - this.TranslationY - this.ScaleOffsetY) / this.ScaleY);
        }

        public Point TransformFromOriginal(Point point)
        {
            return new Point((point.X * this.ScaleX) + this.TranslationX + this.ScaleOffsetX, (point.Y * this.ScaleY) + this.TranslationY + this.ScaleOffsetY);
        }

        private void OnStarted(DiagramTransformationType type)
        {
            this.IsTransformationRunning = true;
            this.IsZoomTransformationRunning = type == DiagramTransformationType.Zoom;
            if (this.TransformationStarted != null)
            {
                this.TransformationStarted(this, new DiagramTransformationEventArgs(type, false, this));
            }
        }

        private void OnCompleted(DiagramTransformationType type)
        {
            this.IsTransformationRunning = false;
            this.IsZoomTransformationRunning = false;
            if (this.TransformationCompleted != null)
            {
                this.TransformationCompleted(this, new DiagramTransformationEventArgs(type, false, this));
            }
        }
    }
}
