// Part of the stand-in for the UI library: what happened to a collection of items.
namespace Telerik.WinControls
{
    public enum ItemsChangeOperation
    {
        Inserted,
        Removed,
        Set,
        Cleared,
        Sorted
    }
}
