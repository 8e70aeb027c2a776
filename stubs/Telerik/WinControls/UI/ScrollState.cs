// Part of the stand-in for the UI library's PDF viewer: when a scroll bar shows.
namespace Telerik.WinControls.UI
{
    public enum ScrollState
    {
        AutoHide,
        AlwaysShow,
        AlwaysHide
    }
}
