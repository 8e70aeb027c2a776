// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles VisualItemCreating of the legend.</summary>
    public delegate void LegendItemElementCreatingEventHandler(object sender, LegendItemElementCreatingEventArgs e);
}
