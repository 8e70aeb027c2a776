// Part of the stand-in for the UI library: how a page view shows its pages.
namespace Telerik.WinControls.UI
{
    public enum PageViewMode
    {
        Strip, Stack, Outlook, ExplorerBar, Backstage
    }
}
