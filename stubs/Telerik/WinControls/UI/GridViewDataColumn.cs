// Part of the stand-in for the UI library: a column of a grid.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class GridViewDataColumn
    {
        internal GridViewDataColumn(DataGridViewColumn column)
        {
            Column = column;
        }

        internal DataGridViewColumn Column { get; }

        public string Name
        {
            get { return Column.Name; }
            set { Column.Name = value; }
        }

        public string HeaderText
        {
            get { return Column.HeaderText; }
            set { Column.HeaderText = value; }
        }

        public string FieldName
        {
            get { return Column.DataPropertyName; }
            set { Column.DataPropertyName = value; }
        }

        public int Width
        {
            get { return Column.Width; }
            set { Column.Width = value; }
        }

        public bool IsVisible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }

        public int Index => Column.Index;
    }
}
