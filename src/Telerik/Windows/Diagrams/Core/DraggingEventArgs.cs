/*
 * Sealed event data for items being dragged. It adds nothing to DiagramItemsEventArgs and only
 * passes the items to the base constructor.
 */
namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents dragging items.
    /// </summary>
    public sealed class DraggingEventArgs : DiagramItemsEventArgs
    {
        public DraggingEventArgs(IEnumerable<IDiagramItem> items)
            : base(items)
        {
        }
    }
}
