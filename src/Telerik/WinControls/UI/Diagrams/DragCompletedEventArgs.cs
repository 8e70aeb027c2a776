/*
 * Reports the end of a drag: whether it was canceled and the total horizontal and vertical change.
 */
using System;

namespace Telerik.WinControls.UI.Diagrams
{
    using System;

    public class DragCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// For drags with no known movement; both changes are reported as 0.
        /// </summary>
        public DragCompletedEventArgs(bool canceled)
        {
            Canceled = canceled;
            HorizontalChange = 0;
            VerticalChange = 0;
        }

        public DragCompletedEventArgs(double horizontalChange, double verticalChange, bool canceled)
        {
            Canceled = canceled;
            HorizontalChange = horizontalChange;
            VerticalChange = verticalChange;
        }

        public bool Canceled { get; private set; }
        public double HorizontalChange { get; private set; }
        public double VerticalChange { get; private set; }
    }
}
