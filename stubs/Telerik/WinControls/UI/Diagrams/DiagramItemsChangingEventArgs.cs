// Part of the stand-in for the UI library's diagram: the data of a change of the diagram's items about to happen, which a handler may cancel.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Telerik.WinControls.UI.Diagrams
{
    public class DiagramItemsChangingEventArgs : DiagramItemsChangedEventArgs
    {
        public DiagramItemsChangingEventArgs(NotifyCollectionChangedAction action, IEnumerable<object> newItems, IEnumerable<object> oldItems)
            : base(action, newItems, oldItems)
        {
        }

        public bool Cancel { get; set; }
    }
}
