// Part of the stand-in for the UI library's diagram: the diagram as its own services see it: events it raises, its container generator and its adorners.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Diagrams;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IGraphInternal : IGraph
    {
        bool IsInternalItemsChange { get; set; }

        ISegmentationService Segmentation { get; }

        IConnector ActiveConnector { get; }

        bool IsMouseCaptured { get; set; }

        Cursor Cursor { get; set; }

        Rect SelectionRectangle { get; set; }

        DiagramDataLayer DataLayer { get; }

        void UpdateScrollbars();

        bool PublishDiagramEvent(DiagramEvent diagramEvent, object args = null);

        void RaiseItemsChangedEvent(NotifyCollectionChangedAction action, System.Collections.IEnumerable newItems, System.Collections.IEnumerable oldItems = null);

        bool RaiseItemsChangingEvent(NotifyCollectionChangedAction action, System.Collections.IEnumerable newItems, System.Collections.IEnumerable oldItems);

        IDiagramItem GetContainerFromItem(object item);

        object GetItemFromContainer(object container);

        IAdornerPartResolver GetAdornerPartResolver();

        void UpdateAdorners();

        void UpdateRectSelection(Rect rect);
    }
}
