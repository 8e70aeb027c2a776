namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents an event data for events containing collection of <see cref="IDiagramItem"/> items, such as Position changed event.
    /// </summary>
    public abstract class DiagramItemsEventArgs : EventArgs
    {
        /// <summary>
        /// The sequence is stored as given, not copied. A lazy query is re-evaluated each time
        /// Items is enumerated.
        /// </summary>
        protected DiagramItemsEventArgs(IEnumerable<IDiagramItem> items)
        {
            this.Items = items;
        }

        /// <summary>
        /// Gets the items that are involved in the operation.
        /// </summary>
        public IEnumerable<IDiagramItem> Items { get; internal set; }
    }
}
