// Part of the stand-in for the UI library: a grid cell that was acted on.
using System;

namespace Telerik.WinControls.UI
{
    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewDataColumn column)
        {
            Row = row;
            Column = column;
        }

        public GridViewRowInfo Row { get; }
        public GridViewDataColumn Column { get; }
        public int RowIndex => Row == null ? -1 : Row.Index;
        public int ColumnIndex => Column == null ? -1 : Column.Index;
    }
}
