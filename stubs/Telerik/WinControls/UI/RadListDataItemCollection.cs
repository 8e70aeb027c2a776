// Part of the stand-in for the UI library: the entries of a drop-down list, mirrored into the
// list box that shows them when there is one.
using System.Collections;

namespace Telerik.WinControls.UI
{
    public class RadListDataItemCollection : ShownItemCollection<RadListDataItem>
    {
        public RadListDataItemCollection() : base(null) { }

        internal RadListDataItemCollection(IList shown) : base(shown)
        {
        }

        public RadListDataItem Add(string text)
        {
            var item = new RadListDataItem(text);
            Add(item);
            return item;
        }
    }
}
