// Part of the stand-in for the UI library: a list view shown as a list box of ListViewDataItems.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadListView : ListBox, ISupportInitialize
    {
        private RootRadElement root;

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

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this, ListViewElement));

        /// <summary>Raised after the selected entry changes.</summary>
        public event EventHandler SelectedItemChanged;

        /// <summary>
        /// These are only stored, and the list box ignores them. In the library, ViewType switches
        /// between list, icons and details views, and Columns fill the details view.
        /// </summary>
        public bool AllowDragDrop { get; set; }
        public bool FullRowSelect { get; set; } = true;
        public Size ItemSize { get; set; } = new Size(200, 20);
        public int ItemSpacing { get; set; }
        public ListViewType ViewType { get; set; } = ListViewType.ListView;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedItemChanged?.Invoke(this, EventArgs.Empty);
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
