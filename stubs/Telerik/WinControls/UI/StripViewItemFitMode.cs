// Part of the stand-in for the UI library (used by the diagram's settings pane): a page view strip's item fit mode setting.
namespace Telerik.WinControls.UI
{
    public enum StripViewItemFitMode
    {
        None,
        Shrink,
        Fill,
        ShrinkAndFill,
        FillHeight
    }
}
