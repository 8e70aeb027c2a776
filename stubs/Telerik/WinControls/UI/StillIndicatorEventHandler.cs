// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles the moves of a still indicator.</summary>
    public delegate void StillIndicatorEventHandler(object sender, StillIndicatorEventArgs e);
}
