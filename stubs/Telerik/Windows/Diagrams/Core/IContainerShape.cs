// Part of the stand-in for the UI library's diagram: a shape that holds other items.
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IContainerShape : IShape, IDragDropAware
    {
        IEnumerable<IDiagramItem> ChildrenItems { get; }

        DiagramItemCollection Items { get; }

        Rect ContentBounds { get; set; }

        bool IsCollapsed { get; set; }

        void FitToChildren();

        void OnContainerItemsDeserialized();

        void RefreshBounds();

        void AddItem(object item, Point? position = null);

        void AddItems(IEnumerable<object> items);

        void RemoveItems(IEnumerable<object> items);

        void RemoveItem(object item);
    }
}
