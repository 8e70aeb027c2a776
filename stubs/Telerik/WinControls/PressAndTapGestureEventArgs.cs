// Part of the stand-in for the UI library (used by its chart).
using System.Drawing;

namespace Telerik.WinControls
{
    /// <summary>A press-and-tap gesture.</summary>
    public class PressAndTapGestureEventArgs : GestureEventArgs
    {
        public PressAndTapGestureEventArgs(Point location, bool isBegin, bool isEnd, bool isInertia, Size delta)
            : base(GestureType.PressAndTap, location, isBegin, isEnd, isInertia)
        {
            this.Delta = delta;
        }

        public Size Delta { get; private set; }
    }
}
