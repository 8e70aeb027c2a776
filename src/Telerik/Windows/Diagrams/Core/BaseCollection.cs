/*
 * Extends ObservableCollection with its own add, insert, remove and clear events, which can be
 * turned off per call or per instance. Each public mutator first changes the collection through
 * the base class and then, if raising is requested, fires the matching event with the affected
 * item, so handlers see the collection already updated. The methods hide rather than override the
 * base members, so calls made through a base-class or interface reference skip these events, while
 * the base CollectionChanged notifications fire either way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class BaseCollection<T> : ObservableCollection<T>
    {
        public BaseCollection(IEnumerable<T> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            // The input is copied with ToList and each item is added with raising off, so seed
            // items fire no ItemAdded events even though raiseEventsByDefault is true at this
            // point.
            collection.ToList().ForEach(i => this.Add(i, false));
        }

        /// <summary>
        /// Decides whether the overloads without a raise argument fire events; it defaults to true,
        /// and only the bool constructor can set it otherwise.
        /// </summary>
        readonly bool raiseEventsByDefault = true;

        public event EventHandler Cleared;

        public event EventHandler<GenericEventArgs<T>> ItemAdded;

        public event EventHandler<GenericEventArgs<T>> ItemInserted;

        public event EventHandler<GenericEventArgs<T>> ItemRemoved;

        public BaseCollection()
            : base()
        {
        }

        public BaseCollection(bool raiseEventsByDefault)
            : base()
        {
            this.raiseEventsByDefault = raiseEventsByDefault;
        }

        public new void Add(T item)
        {
            Add(item, this.raiseEventsByDefault);
        }

        public new void Add(T item, bool raise)
        {
            base.Add(item);

            if (raise)
            {
                RaiseAdding(item);
            }
        }

        public new void Clear()
        {
            this.Clear(this.raiseEventsByDefault);
        }

        public new void Clear(bool raise)
        {
            base.Clear();

            // Cleared carries EventArgs.Empty, and the items are already gone by the time it
            // fires.
            if (raise)
            {
                RaiseClearing();
            }
        }

        public new void Insert(int index, T item)
        {
            Insert(index, item, this.raiseEventsByDefault);
        }

        public new void Insert(int index, T item, bool raise)
        {
            base.Insert(index, item);
            if (raise)
            {
                RaiseInserting(item);
            }
        }

        public new void Remove(T item)
        {
            Remove(item, this.raiseEventsByDefault);
        }

        public new void Remove(T item, bool raise)
        {
            // ItemRemoved fires whenever raise is true, whether or not base.Remove found the item.
            base.Remove(item);

            if (raise)
            {
                this.RaiseRemoving(item);
            }
        }

        /// <summary>
        /// Each Raise helper checks the delegate for null before invoking it, so firing with no
        /// subscribers does nothing.
        /// </summary>
        private void RaiseAdding(T item)
        {
            if (this.ItemAdded != null)
            {
                this.ItemAdded(this, new GenericEventArgs<T>(item));
            }
        }

        private void RaiseClearing()
        {
            if (this.Cleared != null)
            {
                this.Cleared(this, EventArgs.Empty);
            }
        }

        private void RaiseInserting(T item)
        {
            if (this.ItemInserted != null)
            {
                this.ItemInserted(this, new GenericEventArgs<T>(item));
            }
        }

        private void RaiseRemoving(T item)
        {
            if (this.ItemRemoved != null)
            {
                this.ItemRemoved(this, new GenericEventArgs<T>(item));
            }
        }
    }
}
