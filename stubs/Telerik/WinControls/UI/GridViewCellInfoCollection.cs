// Part of the stand-in for the UI library: the cells of a grid row.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class GridViewCellInfoCollection
    {
        private readonly DataGridViewRow row;

        internal GridViewCellInfoCollection(DataGridViewRow row)
        {
            this.row = row;
        }

        public int Count => row.Cells.Count;

        public GridViewCellInfo this[int index] => new GridViewCellInfo(row.Cells[index]);

        public GridViewCellInfo this[string columnName] => new GridViewCellInfo(row.Cells[columnName]);
    }
}
