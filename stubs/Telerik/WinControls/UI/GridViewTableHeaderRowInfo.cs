// Part of the stand-in for the UI library: the column header row of a grid.
namespace Telerik.WinControls.UI
{
    public class GridViewTableHeaderRowInfo : GridViewRowInfo
    {
        internal GridViewTableHeaderRowInfo() : base(null) { }
    }
}
