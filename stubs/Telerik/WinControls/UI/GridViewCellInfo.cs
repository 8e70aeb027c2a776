// Part of the stand-in for the UI library: one cell of a grid row.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class GridViewCellInfo
    {
        private readonly DataGridViewCell cell;

        internal GridViewCellInfo(DataGridViewCell cell)
        {
            this.cell = cell;
        }

        public object Value
        {
            get { return cell.Value; }
            set { cell.Value = value; }
        }

        public int ColumnIndex => cell.ColumnIndex;
    }
}
