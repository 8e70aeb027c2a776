// Part of the stand-in for the UI library: the entries of a list view, mirrored into the list box
// that shows them.
using System.Collections;

namespace Telerik.WinControls.UI
{
    public class ListViewDataItemCollection : ShownItemCollection<ListViewDataItem>
    {
        internal ListViewDataItemCollection(IList shown) : base(shown)
        {
        }

        public ListViewDataItem Add(string text)
        {
            var item = new ListViewDataItem(text);
            base.Add(item);
            return item;
        }

        // Any other value becomes an entry showing its text.
        public ListViewDataItem Add(params object[] values)
        {
            return Add(values.Length == 0 || values[0] == null ? string.Empty : values[0].ToString());
        }
    }
}
