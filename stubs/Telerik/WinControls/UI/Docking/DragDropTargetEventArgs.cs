// Part of the stand-in for the UI library: the panel under the mouse a drag would drop on (a handler may change it).
using System;

namespace Telerik.WinControls.UI.Docking
{
    public class DragDropTargetEventArgs : EventArgs
    {
        public DragDropTargetEventArgs(SplitPanel dropTarget)
        {
            DropTarget = dropTarget;
        }

        public SplitPanel DropTarget { get; set; }
    }
}
