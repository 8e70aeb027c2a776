// Part of the stand-in for the UI library: handles a cancellable event about one tree node.
namespace Telerik.WinControls.UI
{
    public delegate void RadTreeViewCancelEventHandler(object sender, RadTreeViewCancelEventArgs e);
}
