// Part of the stand-in for the UI library: the data rows of a grid (the empty new-row line left out).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly DataGridView grid;

        internal GridViewRowCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get
            {
                int n = grid.Rows.Count;
                return n > 0 && grid.Rows[n - 1].IsNewRow ? n - 1 : n;
            }
        }

        /// <summary>
        /// Each read makes a new GridViewDataRowInfo, so two reads of one row give distinct
        /// objects. The library returns the row object it stores.
        /// </summary>
        public GridViewRowInfo this[int index] => new GridViewDataRowInfo(grid.Rows[index]);

        public GridViewRowInfo AddNew()
        {
            return this[grid.Rows.Add()];
        }

        public GridViewRowInfo Add(params object[] values)
        {
            return this[grid.Rows.Add(values)];
        }

        public void Clear()
        {
            grid.Rows.Clear();
        }

        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
