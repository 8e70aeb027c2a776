// Part of the stand-in for the UI library's diagram: the handler of an element's size change.
namespace Telerik.WinControls.UI.Diagrams
{
    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);
}
