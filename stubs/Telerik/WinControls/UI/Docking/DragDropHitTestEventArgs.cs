// Part of the stand-in for the UI library: the guide hit under the mouse (a handler may change it).
using System;

namespace Telerik.WinControls.UI.Docking
{
    public class DragDropHitTestEventArgs : EventArgs
    {
        public DragDropHitTestEventArgs(SplitPanel dropTarget, DockingGuideHitTest hitTest)
        {
            DropTarget = dropTarget;
            HitTest = hitTest;
        }

        public SplitPanel DropTarget { get; }

        public DockingGuideHitTest HitTest { get; set; }
    }
}
