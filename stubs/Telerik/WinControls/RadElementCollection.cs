// Part of the stand-in for the UI library: the children of an element; adding or removing one re-parents it and re-lays out the owner.
using System.Collections.ObjectModel;

namespace Telerik.WinControls
{
    public class RadElementCollection : Collection<RadElement>
    {
        public RadElementCollection(RadElement owner)
        {
            this.Owner = owner;
        }

        public RadElement Owner { get; private set; }

        public void AddRange(params RadElement[] elements)
        {
            foreach (RadElement element in elements)
            {
                this.Add(element);
            }
        }

        public void Move(int oldIndex, int newIndex)
        {
            RadElement element = this[oldIndex];
            base.RemoveItem(oldIndex);
            base.InsertItem(newIndex, element);
            this.Owner.InvalidateMeasure();
        }

        protected override void InsertItem(int index, RadElement item)
        {
            if (item.Parent != null && item.Parent != this.Owner)
            {
                item.Parent.Children.Remove(item);
            }

            base.InsertItem(index, item);
            item.SetParent(this.Owner);
            this.Owner.OnChildrenChanged(item, true);
        }

        protected override void RemoveItem(int index)
        {
            RadElement item = this[index];
            base.RemoveItem(index);
            item.SetParent(null);
            this.Owner.OnChildrenChanged(item, false);
        }

        protected override void SetItem(int index, RadElement item)
        {
            this.RemoveItem(index);
            this.InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (this.Count > 0)
            {
                this.RemoveItem(this.Count - 1);
            }
        }
    }
}
