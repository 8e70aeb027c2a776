// Part of the stand-in for the UI library: a collection of entries mirrored into the list of the
// Windows Forms control that shows them, when there is one.
using System.Collections;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public abstract class ShownItemCollection<T> : Collection<T>
    {
        private readonly IList shown;

        internal ShownItemCollection(IList shown)
        {
            this.shown = shown;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            shown?.Insert(index, item);
        }

        protected override void SetItem(int index, T item)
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
