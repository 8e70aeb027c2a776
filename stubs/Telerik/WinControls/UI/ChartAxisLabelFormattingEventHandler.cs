// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Handles LabelFormatting of an axis.</summary>
    public delegate void ChartAxisLabelFormattingEventHandler(object sender, ChartAxisLabelFormattingEventArgs e);
}
