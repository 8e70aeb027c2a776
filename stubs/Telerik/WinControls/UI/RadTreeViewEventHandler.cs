// Part of the stand-in for the UI library: handles an event about one tree node.
namespace Telerik.WinControls.UI
{
    public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
}
