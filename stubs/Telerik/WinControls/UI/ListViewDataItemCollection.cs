// Part of the stand-in for the UI library: the entries of a list view, mirrored into the list box
// that shows them.
using System.Collections;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public class ListViewDataItemCollection : Collection<ListViewDataItem>
    {
        private readonly IList shown;

        internal ListViewDataItemCollection(IList shown)
        {
            this.shown = shown;
        }

        public ListViewDataItem Add(string text)
        {
            var item = new ListViewDataItem(text);
            Add(item);
            return item;
        }

        // Any other value becomes an entry showing its text.
        public ListViewDataItem Add(params object[] values)
        {
            return Add(values.Length == 0 || values[0] == null ? string.Empty : values[0].ToString());
        }

        protected override void InsertItem(int index, ListViewDataItem item)
        {
            base.InsertItem(index, item);
            shown.Insert(index, item);
        }

        protected override void SetItem(int index, ListViewDataItem item)
        {
            base.SetItem(index, item);
            shown[index] = item;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            shown.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            shown.Clear();
        }
    }
}
