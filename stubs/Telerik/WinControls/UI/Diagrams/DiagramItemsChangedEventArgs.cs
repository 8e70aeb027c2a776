// Part of the stand-in for the UI library's diagram: the data of a change of the diagram's items.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Telerik.WinControls.UI.Diagrams
{
    public class DiagramItemsChangedEventArgs : EventArgs
    {
        public DiagramItemsChangedEventArgs(NotifyCollectionChangedAction action, IEnumerable<object> newItems, IEnumerable<object> oldItems)
        {
            this.Action = action;
            this.NewItems = newItems == null ? new List<object>() : newItems.ToList();
            this.OldItems = oldItems == null ? new List<object>() : oldItems.ToList();
        }

        public NotifyCollectionChangedAction Action { get; private set; }

        public IList<object> NewItems { get; private set; }

        public IList<object> OldItems { get; private set; }
    }
}
