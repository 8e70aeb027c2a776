// Part of the stand-in for the UI library's diagram: the handler that says whether a command can run.
namespace Telerik.WinControls.Diagram.Input
{
    public delegate void CanExecuteRoutedEventHandler(object sender, CanExecuteRoutedEventArgs e);
}
