/*
 * Reports a size change as two full rectangles, so the new and previous values carry location as
 * well as width and height.
 */
using Telerik.WinControls;

namespace Telerik.WinControls.UI.Diagrams
{
    using System.Drawing;

    public sealed class SizeChangedEventArgs : RoutedEventArgs
    {
        public SizeChangedEventArgs(System.Drawing.Rectangle newSize, System.Drawing.Rectangle oldSize)
        {
            this.NewSize = newSize;
            this.PreviousSize = oldSize;
        }

        public System.Drawing.Rectangle NewSize { get; private set; }
        public System.Drawing.Rectangle PreviousSize { get; private set; }
    }
}
