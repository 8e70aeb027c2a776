namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Collections;

    /// <summary>
    /// Represents an event data for selection events.
    /// </summary>
    public class SelectionEventArgs : EventArgs
    {
        /// <summary>
        /// Both lists are stored as given and may be null. They are non-generic, so items need
        /// casting.
        /// </summary>
        public SelectionEventArgs(IList removedItems, IList addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        /// <summary>
        /// Gets the removed items.
        /// </summary>
        public IList RemovedItems { get; private set; }

        /// <summary>
        /// Gets the added items.
        /// </summary>
        public IList AddedItems { get; private set; }
    }
}
