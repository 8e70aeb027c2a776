// Part of the stand-in for the UI library's diagram: the handler of an event raised by a diagram element.
namespace Telerik.WinControls.UI.Diagrams
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}
