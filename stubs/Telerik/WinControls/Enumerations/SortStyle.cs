// Part of the stand-in for the UI library: the order a list keeps its entries in.
namespace Telerik.WinControls.Enumerations
{
    public enum SortStyle
    {
        None,
        Ascending,
        Descending
    }
}
