// Part of the stand-in for the UI library: a touch gesture on a control (Mono's Windows Forms delivers none, so these come only from code).
using System;
using System.Drawing;

namespace Telerik.WinControls
{
    public class GestureEventArgs : EventArgs
    {
        public GestureEventArgs(GestureType gestureType, Point location, bool isBegin, bool isEnd, bool isInertia)
        {
            this.GestureType = gestureType;
            this.Location = location;
            this.IsBegin = isBegin;
            this.IsEnd = isEnd;
            this.IsInertia = isInertia;
        }

        public GestureType GestureType { get; private set; }

        public Point Location { get; private set; }

        public bool IsBegin { get; private set; }

        public bool IsEnd { get; private set; }

        public bool IsInertia { get; private set; }

        public bool Handled { get; set; }
    }
}
