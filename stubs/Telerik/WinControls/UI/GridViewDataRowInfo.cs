// Part of the stand-in for the UI library: a data row of a grid (its type name is what callers compare).
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(DataGridViewRow row) : base(row) { }
    }
}
