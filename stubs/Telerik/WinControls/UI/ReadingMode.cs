// Part of the stand-in for the UI library's PDF viewer: when the viewer reads pages.
namespace Telerik.WinControls.UI
{
    // The same values as the reader's own setting: the viewer converts one to the other by value.
    public enum ReadingMode
    {
        AllAtOnce,
        OnDemand
    }
}
