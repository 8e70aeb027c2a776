// Part of the stand-in for the UI library: a pinch zoom (ZoomFactor is the change since the last event).
using System.Drawing;

namespace Telerik.WinControls
{
    public class ZoomGestureEventArgs : GestureEventArgs
    {
        public ZoomGestureEventArgs(Point location, bool isBegin, bool isEnd, bool isInertia, double zoomFactor)
            : base(GestureType.Zoom, location, isBegin, isEnd, isInertia)
        {
            this.ZoomFactor = zoomFactor;
        }

        public double ZoomFactor { get; private set; }
    }
}
