// Part of the stand-in for the UI library: the entries of a drop-down list, mirrored into the
// list box that shows them when there is one.
using System.Collections;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly IList shown;

        public RadListDataItemCollection() { }

        internal RadListDataItemCollection(IList shown)
        {
            this.shown = shown;
        }

        public RadListDataItem Add(string text)
        {
            var item = new RadListDataItem(text);
            Add(item);
            return item;
        }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            base.InsertItem(index, item);
            shown?.Insert(index, item);
        }

        protected override void SetItem(int index, RadListDataItem item)
        {
            base.SetItem(index, item);
            if (shown != null) shown[index] = item;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            shown?.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            shown?.Clear();
        }
    }
}
