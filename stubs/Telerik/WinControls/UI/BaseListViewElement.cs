// Part of the stand-in for the UI library: the element that lays out a list view's items.
namespace Telerik.WinControls.UI
{
    public class BaseListViewElement : LightVisualElement
    {
        public ItemScroller<ListViewDataItem> Scroller { get; } = new ItemScroller<ListViewDataItem>();
    }
}
