// Part of the stand-in for the UI library: the items an owner (a menu, a menu item) holds; the owner
// hears of every change.
using System;
using System.Collections.ObjectModel;

namespace Telerik.WinControls
{
    public class RadItemOwnerCollection : Collection<RadItem>
    {
        public event EventHandler ItemsChanged;

        public void AddRange(params RadItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, RadItem item)
        {
            base.SetItem(index, item);
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
