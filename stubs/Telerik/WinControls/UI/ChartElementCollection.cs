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
            this.OnAdded(item);
        }

        /// <summary>An annotation added to an area goes into the area's model too and is attached.</summary>
        private void OnAdded(UIChartElement item)
        {
            ChartAnnotation annotation = item as ChartAnnotation;
            ChartArea area = this.owner as ChartArea;
            if (annotation != null && area != null)
            {
                area.AreaModel.Annotations.Add(annotation.Model);
                if (area.View != null || area.Owner != null)
                {
                    annotation.Attach(area);
                }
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
            ChartAnnotation annotation = item as ChartAnnotation;
            ChartArea area = this.owner as ChartArea;
            if (annotation != null && area != null)
            {
                area.AreaModel.Annotations.Remove(annotation.Model);
                annotation.Dettach();
            }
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
