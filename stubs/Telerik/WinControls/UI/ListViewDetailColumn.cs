// Part of the stand-in for the UI library: a column of a list view's details view.
namespace Telerik.WinControls.UI
{
    public class ListViewDetailColumn
    {
        public ListViewDetailColumn(string name, string headerText)
        {
            Name = name;
            HeaderText = headerText;
        }

        public string Name { get; set; }
        public string HeaderText { get; set; }
        public float Width { get; set; } = 200f;
    }
}
