// Part of the stand-in for the UI library: the positions a guide offers over a drop target (a handler may change them).
using System;

namespace Telerik.WinControls.UI.Docking
{
    public class DragDropDockPositionEventArgs : EventArgs
    {
        public DragDropDockPositionEventArgs(SplitPanel dropTarget, AllowedDockPosition allowedDockPosition, DockingGuidesPosition guidePosition)
        {
            DropTarget = dropTarget;
            AllowedDockPosition = allowedDockPosition;
            GuidePosition = guidePosition;
        }

        public SplitPanel DropTarget { get; }

        public AllowedDockPosition AllowedDockPosition { get; set; }

        public DockingGuidesPosition GuidePosition { get; }
    }
}
