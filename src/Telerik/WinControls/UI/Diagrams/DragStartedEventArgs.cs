/*
 * Carries the horizontal and vertical offsets at which a drag begins; both are fixed once the args
 * are constructed.
 */
using System;

namespace Telerik.WinControls.UI.Diagrams
{
    using System;

    public class DragStartedEventArgs : EventArgs
    {
        public DragStartedEventArgs(double horizontalOffset, double verticalOffset)
        {
            this.HorizontalOffset = horizontalOffset;
            this.VerticalOffset = verticalOffset;
        }

        public double HorizontalOffset { get; private set; }
        public double VerticalOffset { get; private set; }
    }
}
