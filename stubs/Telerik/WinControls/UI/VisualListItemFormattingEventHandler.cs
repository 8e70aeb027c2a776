// Part of the stand-in for the UI library (used by the diagram's settings pane): the handler of a list's item formatting.
namespace Telerik.WinControls.UI
{
    public delegate void VisualListItemFormattingEventHandler(object sender, VisualItemFormattingEventArgs args);
}
