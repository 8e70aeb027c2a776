// Part of the stand-in for the UI library: the direction of a scroll bar.
namespace Telerik.WinControls.UI
{
    public enum ScrollType
    {
        Horizontal,
        Vertical
    }
}
