// Part of the stand-in for the UI library: the tree node whose check changed.
namespace Telerik.WinControls.UI
{
    public class TreeNodeCheckedEventArgs : RadTreeViewEventArgs
    {
        public TreeNodeCheckedEventArgs(RadTreeNode node) : base(node) { }
    }
}
