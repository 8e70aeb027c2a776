// Part of the stand-in for the UI library: a row of a grid.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class GridViewRowInfo
    {
        internal GridViewRowInfo(DataGridViewRow row)
        {
            Row = row;
        }

        internal DataGridViewRow Row { get; }

        public GridViewCellInfoCollection Cells => new GridViewCellInfoCollection(Row);

        public int Index => Row == null ? -1 : Row.Index;

        public object DataBoundItem => Row?.DataBoundItem;

        public bool IsSelected => Row != null && Row.Selected;
    }
}
