// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface ISelectionService<T>
    {
        event EventHandler<DiagramSelectionChangedEventArgs> SelectionChanged;

        event EventHandler<DiagramSelectionChangedEventArgs> PreviewSelectionChanged;

        IEnumerable<IDiagramItem> SelectedItems { get; }

        IEnumerable<IShape> SelectedShapes { get; }

        IEnumerable<IConnection> SelectedConnections { get; }

        int SelectedItemsCount { get; }

        bool IsSingleSelected(IDiagramItem item);

        bool SyncSelectedItems(IDiagramItem model);

        void DeselectItem(IDiagramItem item);

        void DeselectItems(IEnumerable<IDiagramItem> items);

        void SelectItem(IDiagramItem item, bool addToExistingSelection = false);

        void SelectItems(IEnumerable<IDiagramItem> items, bool addToExistingSelection = false);

        void ClearSelection();

        Rect GetSelectionBounds(bool isGraphVirtualized = false, bool actualBounds = false);

        void SelectNextItem(IList<IDiagramItem> orderedItems, bool moveBackward);
    }
}
