// Part of the stand-in for the UI library: the order and filter of an element's children when they are listed.
namespace Telerik.WinControls
{
    public enum ChildrenListOptions
    {
        Normal,
        ZOrdered,
        ReverseOrder,
        IncludeOnlyVisible
    }
}
