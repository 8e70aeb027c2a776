// Part of the stand-in for the UI library: the life stage of an element.
namespace Telerik.WinControls
{
    public enum ElementState
    {
        Initial,
        Constructed,
        Loading,
        Loaded,
        Unloaded,
        Disposing,
        Disposed
    }
}
