// Part of the stand-in for the UI library: the tree node a cancellable event is about.
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public class RadTreeViewCancelEventArgs : CancelEventArgs
    {
        public RadTreeViewCancelEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        public RadTreeNode Node { get; }
    }
}
