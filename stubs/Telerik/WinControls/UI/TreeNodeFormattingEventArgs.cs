// Part of the stand-in for the UI library's PDF viewer: a node of a tree about to be drawn.
using System;

namespace Telerik.WinControls.UI
{
    public class TreeNodeFormattingEventArgs : EventArgs
    {
        public TreeNodeFormattingEventArgs(RadTreeNode node)
        {
            this.Node = node;
        }

        public RadTreeNode Node { get; private set; }
    }
}
