// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IDraggingService
    {
        event EventHandler<DragItemsEventArgs> DragEnter;

        event EventHandler<DragItemsEventArgs> DragLeave;

        event EventHandler<DragItemsEventArgs> Drop;

        event EventHandler<CancelingPositionChangedEventArgs> StartDragging;

        event EventHandler<PositionChangedEventArgs> CompleteDragging;

        event EventHandler<PositionChangedEventArgs> Dragging;

        bool IsDragging { get; }

        IEnumerable<IDiagramItem> DraggingModels { get; }

        IDragDropAware DragOverShape { get; }

        void InitializeDrag( Point point );

        bool StartDrag( IEnumerable<IDiagramItem> models, Point currentPoint );

        bool CanDrag( Point newPoint );

        void Drag( Point newPoint );

        void CompleteDrag();

        CompositeAsyncStateCommand CreateAsyncDragCommand( IUndoRedoService undoRedoService, IEnumerable<IDiagramItem> items );
    }
}
