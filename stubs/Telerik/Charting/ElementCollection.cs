// Part of the stand-in for the UI library's chart engine.
using System.Collections.ObjectModel;

namespace Telerik.Charting
{
    /// <summary>Children of a chart element of one kind: adding or removing one attaches or detaches it.</summary>
    public class ElementCollection<T> : Collection<T> where T : ChartNode
    {
        private readonly ChartElement owner;

        public ElementCollection(ChartElement owner)
        {
            this.owner = owner;
        }

        public ChartElement Owner
        {
            get { return this.owner; }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            this.owner.AddChild(item);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            this.owner.RemoveChild(item);
        }

        protected override void SetItem(int index, T item)
        {
            this.owner.RemoveChild(this[index]);
            base.SetItem(index, item);
            this.owner.AddChild(item);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                this.owner.RemoveChild(item);
            }
            base.ClearItems();
        }
    }
}
