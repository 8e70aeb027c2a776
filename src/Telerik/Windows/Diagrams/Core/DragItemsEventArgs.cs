namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents event data for dragging items.
    /// </summary>
    public class DragItemsEventArgs : PositionChangedEventArgs
    {
        /// <summary>
        /// DragOverShape stays null until a handler or raiser sets it.
        /// </summary>
        public DragItemsEventArgs(Point oldPosition = default(Point), Point newPosition = default(Point), IEnumerable<IDiagramItem> items = null)
            : base(oldPosition, newPosition, items)
        {
        }

        /// <summary>
        /// Gets or sets the shape that is dragged over.
        /// </summary>
        public IDragDropAware DragOverShape { get; set; }
    }
}
