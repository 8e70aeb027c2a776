// Part of the stand-in for the UI library: a list view shown as a list box of ListViewDataItems.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadListView : ListBox, ISupportInitialize
    {
        public RadListView()
        {
            IntegralHeight = false;
            Items = new ListViewDataItemCollection(base.Items);
        }

        public new ListViewDataItemCollection Items { get; }

        public RadListViewElement ListViewElement { get; } = new RadListViewElement();

        public ListViewColumnCollection Columns { get; } = new ListViewColumnCollection();

        public new ListViewDataItem SelectedItem
        {
            get { return base.SelectedItem as ListViewDataItem; }
            set { base.SelectedItem = value; }
        }

        public bool AllowArbitraryItemHeight { get; set; }
        public bool AllowArbitraryItemWidth { get; set; }

        public bool AutoScroll
        {
            get { return HorizontalScrollbar; }
            set { HorizontalScrollbar = value; }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
