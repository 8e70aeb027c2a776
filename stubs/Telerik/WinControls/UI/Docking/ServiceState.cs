// Part of the stand-in for the UI library: the state of a dock service.
namespace Telerik.WinControls.UI.Docking
{
    public enum ServiceState
    {
        Initial,
        Working,
        Stopped
    }
}
