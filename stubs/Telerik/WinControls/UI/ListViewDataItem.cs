// Part of the stand-in for the UI library: one entry of a list view (shown by its Text).
namespace Telerik.WinControls.UI
{
    public class ListViewDataItem
    {
        public ListViewDataItem() { }

        public ListViewDataItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public object Key { get; set; }

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }
}
