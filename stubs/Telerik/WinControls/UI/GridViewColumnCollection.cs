// Part of the stand-in for the UI library: the columns of a grid.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class GridViewColumnCollection : IEnumerable<GridViewDataColumn>
    {
        private readonly DataGridView grid;

        internal GridViewColumnCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public int Count => grid.Columns.Count;

        /// <summary>
        /// Each read makes a new wrapper, so two reads of one column give distinct objects. The
        /// library returns the one column object it stores.
        /// </summary>
        public GridViewDataColumn this[int index] => new GridViewDataColumn(grid.Columns[index]);

        // A name no column has throws, as callers expect.
        public GridViewDataColumn this[string name]
        {
            get
            {
                var column = grid.Columns[name];
                if (column == null) throw new KeyNotFoundException(name);
                return new GridViewDataColumn(column);
            }
        }

        public GridViewDataColumn Add(string name, string headerText)
        {
            return this[grid.Columns.Add(name, headerText)];
        }

        public void Clear()
        {
            grid.Columns.Clear();
        }

        public IEnumerator<GridViewDataColumn> GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
