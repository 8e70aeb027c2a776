// Part of the stand-in for the UI library: its own change-telling collection (used by the chart engine).
using System;
using System.Collections;

namespace Telerik.WinControls.Data
{
    /// <summary>A collection changed: the action, the items and where.</summary>
    public class NotifyCollectionChangedEventArgs : EventArgs
    {
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action)
        {
            this.Action = action;
        }

        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object item, int index)
            : this(action)
        {
            this.NewItems = new object[] { item };
            this.NewStartingIndex = index;
        }

        public NotifyCollectionChangedAction Action { get; private set; }
        public IList NewItems { get; private set; }
        public IList OldItems { get; private set; }
        public int NewStartingIndex { get; private set; } = -1;
        public int OldStartingIndex { get; private set; } = -1;
    }
}
