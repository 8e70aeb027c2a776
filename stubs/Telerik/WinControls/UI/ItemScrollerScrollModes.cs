// Part of the stand-in for the UI library's PDF viewer: how an item scroller moves.
namespace Telerik.WinControls.UI
{
    public enum ItemScrollerScrollModes
    {
        Smooth,
        Discrete,
        Deferred
    }
}
