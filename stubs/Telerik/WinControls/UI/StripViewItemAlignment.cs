// Part of the stand-in for the UI library (used by the diagram's settings pane): a page view strip's item alignment setting.
namespace Telerik.WinControls.UI
{
    public enum StripViewItemAlignment
    {
        Near,
        Center,
        Far
    }
}
