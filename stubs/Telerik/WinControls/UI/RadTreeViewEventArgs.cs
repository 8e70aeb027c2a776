// Part of the stand-in for the UI library: the tree node an event is about.
using System;

namespace Telerik.WinControls.UI
{
    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        public RadTreeNode Node { get; }
    }
}
