// Part of the stand-in for the UI library: the element that shows a page view's pages in one mode.
namespace Telerik.WinControls.UI
{
    public class RadPageViewElement : LightVisualElement
    {
        public PageViewItemSizeMode ItemSizeMode { get; set; }
    }
}
