// Part of the stand-in for the UI library: a rotation (Angle in radians since the last event).
using System.Drawing;

namespace Telerik.WinControls
{
    public class RotateGestureEventArgs : GestureEventArgs
    {
        public RotateGestureEventArgs(Point location, bool isBegin, bool isEnd, bool isInertia, double angle)
            : base(GestureType.Rotate, location, isBegin, isEnd, isInertia)
        {
            this.Angle = angle;
        }

        public double Angle { get; private set; }
    }
}
