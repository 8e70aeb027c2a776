// Part of the stand-in for the UI library's diagram: the data of a zoom change.
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class DiagramZoomEventArgs : RoutedEventArgs
    {
        public DiagramZoomEventArgs(double oldZoom, Point zoomPoint, double newZoom, bool isTransformationRunning)
        {
            this.OldZoom = oldZoom;
            this.ZoomPoint = zoomPoint;
            this.NewZoom = newZoom;
            this.IsTransformationRunning = isTransformationRunning;
        }

        public double OldZoom { get; private set; }

        public double NewZoom { get; set; }

        public Point ZoomPoint { get; set; }

        public bool IsTransformationRunning { get; private set; }

        public double TargetZoom
        {
            get { return this.NewZoom; }
            set { this.NewZoom = value; }
        }
    }
}
