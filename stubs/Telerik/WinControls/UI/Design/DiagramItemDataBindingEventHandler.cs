// Part of the stand-in for the UI library's diagram: the handler of an item made from a data source item.
namespace Telerik.WinControls.UI.Design
{
    public delegate void DiagramItemDataBindingEventHandler(object sender, DiagramItemDataBindingEventArgs e);
}
