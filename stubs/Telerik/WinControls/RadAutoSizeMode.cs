// Part of the stand-in for the UI library (used by its chart).
namespace Telerik.WinControls
{
    /// <summary>How an element sizes itself: to its children, or to the room it is given.</summary>
    public enum RadAutoSizeMode
    {
        Auto,
        WrapAroundChildren,
        FitToAvailableSize,
    }
}
