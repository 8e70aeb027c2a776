// Part of the stand-in for the UI library's PDF viewer: walks the items of a list from the first shown one.
using System.Collections;
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    public class ItemsTraverser<T> : IEnumerable<T>
    {
        private IList<T> items = new List<T>();

        public IList<T> Items
        {
            get { return this.items; }
            set { this.items = value ?? new List<T>(); this.Reset(); }
        }

        // The index of the first item shown.
        public int Position { get; set; }

        public T Current
        {
            get { return this.Position >= 0 && this.Position < this.items.Count ? this.items[this.Position] : default(T); }
        }

        public void Reset()
        {
            this.Position = 0;
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = this.Position; i < this.items.Count; i++)
            {
                yield return this.items[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
