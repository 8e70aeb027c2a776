// Part of the stand-in for the UI library (used by the diagram's settings pane): the handler of ToggleStateChanging.
namespace Telerik.WinControls.UI
{
    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs args);
}
