namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents an event data for resizing <see cref="ISelectable"/> item(s), 
    /// in ResizeStarting, ResizeEnding and Resized events.
    /// </summary>
    public sealed class ResizingEventArgs : ItemsManipulationEventArgs
    {
        /// <summary>
        /// NewBounds stays at its default here. Only the third overload also sets MousePosition.
        /// </summary>
        public ResizingEventArgs(IEnumerable<IDiagramItem> items)
            : base(items)
        {
        }

        public ResizingEventArgs(IEnumerable<IDiagramItem> items, Rect newBounds)
            : base(items)
        {
            this.NewBounds = newBounds;
        }

        public ResizingEventArgs(IEnumerable<IDiagramItem> items, Rect newBounds, Point mousePosition)
            : base(items, mousePosition)
        {
            this.NewBounds = newBounds;
        }

        public Rect NewBounds { get; private set; }
    }
}
