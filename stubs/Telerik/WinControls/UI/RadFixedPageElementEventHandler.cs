// Part of the stand-in for the UI library's PDF viewer: a page element of the viewer being made.
namespace Telerik.WinControls.UI
{
    public delegate void RadFixedPageElementEventHandler(object sender, RadFixedPageElementEventArgs e);
}
