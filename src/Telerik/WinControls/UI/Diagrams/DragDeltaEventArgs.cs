/*
 * Carries the horizontal and vertical change of one drag step, as floats rather than the doubles
 * the start and completion args use.
 */
using System;

namespace Telerik.WinControls.UI.Diagrams
{
    using System;

    public class DragDeltaEventArgs : EventArgs
    {
        public DragDeltaEventArgs(float horizontalChange, float verticalChange)
        {
            this.HorizontalChange = horizontalChange;
            this.VerticalChange = verticalChange;
        }

        public float HorizontalChange { get; private set; }
        public float VerticalChange { get; private set; }
    }
}
