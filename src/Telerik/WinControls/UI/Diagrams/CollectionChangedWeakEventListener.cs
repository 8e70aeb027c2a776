/*
 * Adapts a NotifyCollectionChangedEventHandler to the IWeakEventListener contract, so weak event
 * delivery can reach an ordinary handler. Delivery comes through ReceiveWeakEvent(Type, object,
 * EventArgs), which forwards only collection-changed arguments to the wrapped handler. The sources
 * list records the collections passed to RegisterListener, and RemoveListener and ClearAll drop
 * them, but no method here reads the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Telerik.Windows.Data;

namespace Telerik.WinControls.UI.Diagrams
{
    internal sealed class CollectionChangedWeakEventListener : Telerik.Windows.Data.IWeakEventListener
    {
        private readonly NotifyCollectionChangedEventHandler handler;

        private List<INotifyCollectionChanged> sources;

        public CollectionChangedWeakEventListener(NotifyCollectionChangedEventHandler handler)
        {
            this.sources = new List<INotifyCollectionChanged>();
            this.handler = handler;
        }

        public void ReceiveWeakEvent(object sender, params object[] args)
        {
        }

        /// <summary>
        /// Duplicates are allowed: registering the same source twice adds two entries, and one
        /// RemoveListener call removes only one of them.
        /// </summary>
        public void RegisterListener(INotifyCollectionChanged source)
        {
            this.sources.Add(source);
        }

        public void RemoveListener(INotifyCollectionChanged source)
        {
            if (sources.Contains(source))
            {
                this.sources.Remove(source);
            }
        }

        /// <summary>
        /// Returns true after calling the handler, and false without calling it when e is null or
        /// is not NotifyCollectionChangedEventArgs.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            NotifyCollectionChangedEventArgs args = e as NotifyCollectionChangedEventArgs;
            if (args != null)
            {
                this.handler(sender, args);
                return true;
            }

            return false;
        }

        public void ClearAll()
        {
            this.sources.Clear();
        }
    }
}
