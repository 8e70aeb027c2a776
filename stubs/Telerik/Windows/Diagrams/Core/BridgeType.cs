// Part of the stand-in for the UI library's diagram: how crossing connections are drawn.

namespace Telerik.Windows.Diagrams.Core
{
    public enum BridgeType
    {
        None,
        Bow,
        Gap
    }
}
