// Part of the stand-in for the UI library's diagram: the tools the mouse works with.

namespace Telerik.Windows.Diagrams.Core
{
    public enum MouseTool
    {
        PointerTool,
        PencilTool,
        TextTool,
        PathTool,
        ConnectorTool,
        PanTool,
        PanningTool
    }
}
