// Part of the stand-in for the UI library's diagram: the handler of a command that ran.
namespace Telerik.WinControls.Diagram.Input
{
    public delegate void ExecutedRoutedEventHandler(object sender, ExecutedRoutedEventArgs e);
}
