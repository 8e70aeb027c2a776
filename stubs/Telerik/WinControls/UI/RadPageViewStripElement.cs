// Part of the stand-in for the UI library: a page view's tab strip.
namespace Telerik.WinControls.UI
{
    public class RadPageViewStripElement : RadPageViewElement
    {
        public StripViewButtons StripButtons { get; set; } = StripViewButtons.Scroll | StripViewButtons.Close;
        public bool ShowItemCloseButton { get; set; }
        public StripViewItemAlignment ItemAlignment { get; set; }
        public StripViewItemFitMode ItemFitMode { get; set; }
        public StripViewAlignment StripAlignment { get; set; }
        public int ItemSpacing { get; set; }
    }
}
