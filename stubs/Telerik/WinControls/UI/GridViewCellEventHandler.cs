// Part of the stand-in for the UI library: handler of a grid's cell events.
namespace Telerik.WinControls.UI
{
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
}
