// Part of the stand-in for the UI library: the data of a drop in a drag and drop between elements.
using System.ComponentModel;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class RadDragDropEventArgs : CancelEventArgs
    {
        public RadDragDropEventArgs(object dragInstance, object hitTarget, Point dropLocation)
        {
            this.DragInstance = dragInstance;
            this.HitTarget = hitTarget;
            this.DropLocation = dropLocation;
        }

        public object DragInstance { get; private set; }

        public object HitTarget { get; private set; }

        public Point DropLocation { get; private set; }

        public bool Handled { get; set; }
    }
}
