/*
 * Event data for manipulated diagram items with an optional mouse position. Only the two-argument
 * constructor sets MousePosition, so derived arguments decide whether a position is recorded.
 */
namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;

    public class ItemsManipulationEventArgs : DiagramItemsEventArgs
    {
        public ItemsManipulationEventArgs(IEnumerable<IDiagramItem> items)
            : base(items)
        {
        }

        public ItemsManipulationEventArgs(IEnumerable<IDiagramItem> items, Point mousePosition)
            : base(items)
        {
            this.MousePosition = mousePosition;
        }

        public Point MousePosition { get; private set; }
    }
}
