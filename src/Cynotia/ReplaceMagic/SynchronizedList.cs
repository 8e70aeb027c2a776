using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// A list that worker threads add to and remove from at the same time, and that a grid can bind
    /// to (it is an IList with a typed indexer). It remembers which thread added each item, so the
    /// thread working on an item can be found again.
    /// </summary>
    public class SynchronizedList<T> : Collection<T>
    {
        // The collection's own SyncRoot, so that a grid binding the list can copy it under the same lock.
        private object sync => ((System.Collections.ICollection)this).SyncRoot;
        private readonly Dictionary<T, Thread> owners = new Dictionary<T, Thread>();

        public new void Add(T item)
        {
            lock (sync)
                base.Add(item);
        }

        public new bool Remove(T item)
        {
            lock (sync)
                return base.Remove(item);
        }

        /// <summary>A copy of the items, safe to walk while other threads change the list.</summary>
        public T[] ToArray()
        {
            lock (sync)
            {
                var copy = new T[Count];
                CopyTo(copy, 0);
                return copy;
            }
        }

        /// <summary>The thread that added the item, or null.</summary>
        public Thread OwnerOf(T item)
        {
            lock (sync)
                return item != null && owners.TryGetValue(item, out var t) ? t : null;
        }

        protected override void InsertItem(int index, T item)
        {
            lock (sync)
            {
                base.InsertItem(index > Count ? Count : index, item);
                if (item != null)
                    owners[item] = Thread.CurrentThread;
            }
        }

        protected override void RemoveItem(int index)
        {
            lock (sync)
            {
                if (this[index] != null)
                    owners.Remove(this[index]);
                base.RemoveItem(index);
            }
        }

        protected override void ClearItems()
        {
            lock (sync)
            {
                owners.Clear();
                base.ClearItems();
            }
        }

        protected override void SetItem(int index, T item)
        {
            lock (sync)
                base.SetItem(index, item);
        }
    }
}
