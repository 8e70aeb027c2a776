// Part of the stand-in for the UI library: handles the check of a tree node.
namespace Telerik.WinControls.UI
{
    public delegate void TreeNodeCheckedEventHandler(object sender, TreeNodeCheckedEventArgs e);
}
