// Part of the stand-in for the UI library's chart engine.
using System.Collections;
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    /// <summary>The child elements of a chart element; some kinds make their children on demand from the model.</summary>
    public class ChartElementCollection : IList<UIChartElement>
    {
        private readonly UIChartElement owner;
        private readonly IList<UIChartElement> items;

        public ChartElementCollection(UIChartElement owner)
            : this(owner, new List<UIChartElement>())
        {
        }

        public ChartElementCollection(UIChartElement owner, IList<UIChartElement> items)
        {
            this.owner = owner;
            this.items = items;
        }

        public UIChartElement Owner
        {
            get { return this.owner; }
        }

        public UIChartElement this[int index]
        {
            get { return this.items[index]; }
            set { this.items[index] = value; }
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(UIChartElement item)
        {
            this.items.Add(item);
            if (item.Parent == null)
            {
                item.Parent = this.owner;
            }
        }

        public void Insert(int index, UIChartElement item)
        {
            this.items.Insert(index, item);
            if (item.Parent == null)
            {
                item.Parent = this.owner;
            }
        }

        public bool Remove(UIChartElement item)
        {
            return this.items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            this.items.RemoveAt(index);
        }

        public void Clear()
        {
            this.items.Clear();
        }

        public bool Contains(UIChartElement item)
        {
            return this.items.Contains(item);
        }

        public int IndexOf(UIChartElement item)
        {
            return this.items.IndexOf(item);
        }

        public void CopyTo(UIChartElement[] array, int arrayIndex)
        {
            this.items.CopyTo(array, arrayIndex);
        }

        public IEnumerator<UIChartElement> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
