// Part of the stand-in for the UI library: the buttons of a page view's strip.
namespace Telerik.WinControls.UI
{
    [System.Flags]
    public enum StripViewButtons
    {
        None = 0, Scroll = 1, Close = 2, ItemList = 4, All = 7
    }
}
