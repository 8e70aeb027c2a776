// Part of the stand-in for the UI library's diagram: how a routed event travels.
namespace Telerik.WinControls.UI.Diagrams
{
    public enum RoutingStrategy
    {
        Tunnel,
        Bubble,
        Direct
    }
}
