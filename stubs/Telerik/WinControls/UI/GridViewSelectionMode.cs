// Part of the stand-in for the UI library: what a click selects in a grid.
namespace Telerik.WinControls.UI
{
    public enum GridViewSelectionMode
    {
        FullRowSelect, CellSelect
    }
}
