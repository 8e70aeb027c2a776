// Part of the stand-in for the UI library: a data grid whose rows and columns are seen through
// the library's row and column types.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadGridView : DataGridView
    {
        public RadGridView()
        {
            MasterTemplate = new MasterGridViewTemplate(this);
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = System.Drawing.SystemColors.Window;
        }

        public MasterGridViewTemplate MasterTemplate { get; }

        private object dataSource;

        /// <summary>
        /// The bound data. A list that does not report its changes is shown from a copy taken when it is
        /// bound, so each row keeps the item it was made from until the grid is bound again.
        /// </summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (value is IList list && !(value is IBindingList))
                {
                    lock (list.SyncRoot)
                    {
                        var copy = Array.CreateInstance(ListBindingHelper.GetListItemType(list), list.Count);
                        list.CopyTo(copy, 0);
                        value = copy;
                    }
                }
                base.DataSource = value;
            }
        }

        public new GridViewColumnCollection Columns { get; }

        public new GridViewRowCollection Rows { get; }

        public new GridViewRowInfo CurrentRow => base.CurrentRow == null ? null : new GridViewDataRowInfo(base.CurrentRow);

        public bool EnableFiltering
        {
            get { return MasterTemplate.EnableFiltering; }
            set { MasterTemplate.EnableFiltering = value; }
        }

        public bool ShowFilteringRow
        {
            get { return MasterTemplate.ShowFilteringRow; }
            set { MasterTemplate.ShowFilteringRow = value; }
        }

        public bool AutoScroll { get; set; }

        public new event GridViewCellEventHandler CellDoubleClick;

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            GridViewRowInfo row = e.RowIndex < 0 ? new GridViewTableHeaderRowInfo() : (GridViewRowInfo)new GridViewDataRowInfo(base.Rows[e.RowIndex]);
            CellDoubleClick?.Invoke(this, new GridViewCellEventArgs(row, e.ColumnIndex < 0 ? null : Columns[e.ColumnIndex]));
        }
    }
}
