namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents an event data for changing the position of <see cref="IDiagramItem"/> items.
    /// </summary>
    public class PositionChangedEventArgs : DiagramItemsEventArgs
    {
        /// <summary>
        /// The positions come first and the items last, unlike the base constructor.
        /// </summary>
        public PositionChangedEventArgs(Point oldPosition, Point newPosition, IEnumerable<IDiagramItem> items = null)
            : base(items)
        {
            this.OldPosition = oldPosition;
            this.NewPosition = newPosition;
        }

        /// <summary>
        /// Gets the old position.
        /// </summary>
        public Point OldPosition { get; private set; }

        /// <summary>
        /// Gets the new position.
        /// </summary>
        public Point NewPosition { get; private set; }
    }
}
