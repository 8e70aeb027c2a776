// Part of the stand-in for the UI library: what scrolls a view's items, with its scroll bar.
namespace Telerik.WinControls.UI
{
    public class ItemScroller<T>
    {
        public RadScrollBarElement Scrollbar { get; } = new RadScrollBarElement();
    }
}
