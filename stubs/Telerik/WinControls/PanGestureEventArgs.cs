// Part of the stand-in for the UI library: a pan (Offset is the move since the last event).
using System.Drawing;

namespace Telerik.WinControls
{
    public class PanGestureEventArgs : GestureEventArgs
    {
        public PanGestureEventArgs(Point location, bool isBegin, bool isEnd, bool isInertia, Size offset)
            : base(GestureType.Pan, location, isBegin, isEnd, isInertia)
        {
            this.Offset = offset;
        }

        public Size Offset { get; private set; }
    }
}
