// Part of the stand-in for the UI library: how a page view sizes its page items.
namespace Telerik.WinControls.UI
{
    public enum PageViewItemSizeMode
    {
        Individual, EqualWidth, EqualHeight, EqualSize
    }
}
