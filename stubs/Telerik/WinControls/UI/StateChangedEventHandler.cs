// Part of the stand-in for the UI library: the handler of a toggle state change.
namespace Telerik.WinControls.UI
{
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);
}
