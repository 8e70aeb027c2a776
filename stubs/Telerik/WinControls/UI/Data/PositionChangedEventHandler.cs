// Part of the stand-in for the UI library: handler of a list's SelectedIndexChanged.
namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}
