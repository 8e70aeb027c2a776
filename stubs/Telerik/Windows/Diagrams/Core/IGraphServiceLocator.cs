// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IGraphServiceLocator
    {
        IRoutingService RoutingService { get; }

        IDataTransferService DataTransferService { get; }

        ISnappingService SnappingService { get; }

        IDraggingService DraggingService { get; }

        IRotationService RotationService { get; }

        IResizingService ResizingService { get; }

        ISerializationService SerializationService { get; }

        ISelectionService<IDiagramItem> SelectionService { get; }

        IUndoRedoService UndoRedoService { get; }

        IHitTestService HitTestService { get; }

        ISegmentationService SegmentationService { get; }

        IManipulationPointService ManipulationPointService { get; }

        IGroupService GroupService { get; }

        IAdornerService AdornerService { get; }

        IVirtualizationService VirtualizationService { get; }

        IControllerService ControllerService { get; }

        IDrawingService DrawingService { get; }

        ILayoutService LayoutService { get; }

        IToolService ToolService { get; }
    }
}
