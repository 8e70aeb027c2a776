using System;
using System.Collections.Generic;
namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Holds available service instances, for retrieving till
    /// disposing of the graph associated with the instance.
    /// </summary>
    public class ServiceLocator : IServiceLocator, IGraphServiceLocator
    {
        private readonly IControllerService controller;
        private readonly IGraphInternal graph;
        private readonly Dictionary<Type, object> services;

        private IManipulationPointService manipulationPointService;

        /// <summary>
        /// Reference to the drawing service.
        /// </summary>
        private IDrawingService drawingService;

        /// <summary>
        /// Layouting items service.
        /// </summary>
        private ILayoutService layoutService;

        /// <summary>
        /// Segmentation service.
        /// </summary>
        private ISegmentationService segmentationService;

        /// <summary>
        /// The routing service.
        /// </summary>
        private IRoutingService routingService;

        /// <summary>
        /// Virtualization service.
        /// </summary>
        private IVirtualizationService virtualizationService;

        /// <summary>
        /// Serialization service.
        /// </summary>
        private ISerializationService serializationService;

        /// <summary>
        /// The adorner service.
        /// </summary>
        private IAdornerService adornerService;

        /// <summary>
        /// The hit test service.
        /// </summary>
        private IHitTestService hitTestService;

        /// <summary>
        /// The selection service.
        /// </summary>
        private ISelectionService<IDiagramItem> selectionService;

        /// <summary>
        /// The undo/redo service.
        /// </summary>
        private IUndoRedoService undoRedoService;

        /// <summary>
        /// The rotation service.
        /// </summary>
        private IRotationService rotationService;

        /// <summary>
        /// The resizing service.
        /// </summary>
        private IResizingService resizingService;

        private IDraggingService draggingService;

        private ISnappingService snappingService;

        /// <summary>
        /// The group service.
        /// </summary>
        private IGroupService groupService;

        /// <summary>
        /// The data transfer service.
        /// </summary>
        private IDataTransferService dataTransferService;

        /// <summary>
        /// The tool service.
        /// </summary>
        private IToolService toolService;

        /// <summary>
        /// Initializes a new <see cref="ServiceLocator"/> for the given items.
        /// </summary>
        public ServiceLocator(IGraphInternal graph, IControllerService controller)
        {
            services = new Dictionary<Type, object>();

            this.controller = controller;
            this.graph = graph;
        }

        /// <summary>
        /// Gets the IRoutingService instance
        /// </summary>
        IRoutingService IGraphServiceLocator.RoutingService
        {
            // These explicit implementations are visible only through IGraphServiceLocator. Each
            // returns null until its service is registered.
            get { return routingService; }
        }

        /// <summary>
        /// Gets the IDataTransferService instance
        /// </summary>
        IDataTransferService IGraphServiceLocator.DataTransferService
        {
            // IDataTransferService is not among the defaults, so this stays null until it is
            // registered explicitly.
            get { return dataTransferService; }
        }

        /// <summary>
        /// Gets the ISnappingService instance
        /// </summary>
        ISnappingService IGraphServiceLocator.SnappingService
        {
            get { return snappingService; }
        }

        /// <summary>
        /// Gets the IDraggingService instance
        /// </summary>
        IDraggingService IGraphServiceLocator.DraggingService
        {
            get { return draggingService; }
        }

        /// <summary>
        /// Gets the IRotationService instance
        /// </summary>
        IRotationService IGraphServiceLocator.RotationService
        {
            get { return rotationService; }
        }

        /// <summary>
        /// Gets the IResizingService instance
        /// </summary>
        IResizingService IGraphServiceLocator.ResizingService
        {
            get { return resizingService; }
        }

        /// <summary>
        /// Gets the ISerializationService instance
        /// </summary>
        ISerializationService IGraphServiceLocator.SerializationService
        {
            get { return serializationService; }
        }

        /// <summary>
        /// Gets the ISelectionService instance
        /// </summary>
        ISelectionService<IDiagramItem> IGraphServiceLocator.SelectionService
        {
            get { return selectionService; }
        }

        /// <summary>
        /// Gets the IUndoRedoService instance
        /// </summary>
        IUndoRedoService IGraphServiceLocator.UndoRedoService
        {
            get { return undoRedoService; }
        }

        /// <summary>
        /// Gets the IHitTestService instance
        /// </summary>
        IHitTestService IGraphServiceLocator.HitTestService
        {
            get { return hitTestService; }
        }

        /// <summary>
        /// Gets the ISegmentationService instance
        /// </summary>
        ISegmentationService IGraphServiceLocator.SegmentationService
        {
            get { return segmentationService; }
        }

        /// <summary>
        /// Gets the IManipulationPointService instance
        /// </summary>
        IManipulationPointService IGraphServiceLocator.ManipulationPointService
        {
            get { return manipulationPointService; }
        }

        /// <summary>
        /// Gets the IGroupService instance
        /// </summary>
        IGroupService IGraphServiceLocator.GroupService
        {
            get { return groupService; }
        }

        /// <summary>
        /// Gets the IAdornerService instance
        /// </summary>
        IAdornerService IGraphServiceLocator.AdornerService
        {
            get { return adornerService; }
        }

        /// <summary>
        /// Gets the IVirtualizationService instance
        /// </summary>
        IVirtualizationService IGraphServiceLocator.VirtualizationService
        {
            get { return virtualizationService; }
        }

        /// <summary>
        /// Gets the ControllerService instance
        /// </summary>
        IControllerService IGraphServiceLocator.ControllerService
        {
            // The controller comes from the constructor and is never put in the dictionary.
            // GetService<IControllerService>() returns null unless it is registered separately.
            get { return controller; }
        }

        /// <summary>
        /// Gets the DrawingService instance
        /// </summary>
        IDrawingService IGraphServiceLocator.DrawingService
        {
            get { return drawingService; }
        }

        /// <summary>
        /// Gets layout service instance.
        /// </summary>
        ILayoutService IGraphServiceLocator.LayoutService
        {
            get { return layoutService; }
        }

        /// <summary>
        /// Gets tool service instance.
        /// </summary>
        IToolService IGraphServiceLocator.ToolService
        {
            get { return toolService; }
        }

        /// <summary>
        /// Registers the default services that the locator handles.
        /// </summary>
        public void RegisterDefaultServices()
        {
            // Each Register call raises ServiceRegistered, so subscribers attached beforehand get
            // one event per default service. Calling this again replaces every default and reports
            // the previous instances as old services.
            Register<IGroupService>(new GroupService());
            Register<ISnappingService>(new SnappingService(this.graph));
            Register<ISelectionService<IDiagramItem>>(new SelectionService());
            Register<IUndoRedoService>(new UndoRedoService());
            
            Register<IDraggingService>(new DraggingService(this.graph));
            Register<IRotationService>(new RotationService(this.graph));
            Register<IDrawingService>(new DrawingService(this.graph));
            Register<ISerializationService>(new SerializationService(this.graph));
            Register<IHitTestService>(new HitTestService(this.graph));
            Register<IRoutingService>(new RoutingService(this.graph));
            Register<IResizingService>(new ResizingService(this.graph));
            Register<IManipulationPointService>(new ManipulationPointService(this.graph));
            Register<IAdornerService>(new AdornerService(this.graph));
            Register<IVirtualizationService>(new VirtualizationService(this.graph));
            Register<ISegmentationService>(new SegmentationService(this.graph));
            Register<ILayoutService>(new LayoutService(this.graph));
            // The locator itself is handed to ToolService. All other default services are
            // registered by the time it is constructed.
            Register<IToolService>(new ToolService(this.graph, this));
        }

        /// <summary>
        /// Registers the service instance, stored by its generic type.
        /// </summary>
        /// <typeparam name="T">The generic type of the service.</typeparam>
        /// <param name="service">The service instance.</param>
        public void Register<T>(T service)
        {
            object oldService = null;
            if (this.services.ContainsKey(typeof(T)))
            {
                oldService = this.services[typeof(T)];
            }

            // The key is the type argument T, not the runtime type of the service. Pass the
            // interface as T, as RegisterDefaultServices does; otherwise the instance is stored
            // under the concrete type and no typed property changes.
            this.services[typeof(T)] = service;
            // Only the interfaces listed in SetServiceInternal update a typed field. Any other
            // type is reachable only through GetService.
            this.SetServiceInternal(typeof(T), service);
            // Handlers run after both the dictionary and the typed field hold the new service.
            // GetService and the IGraphServiceLocator properties therefore already return it
            // inside the handler. The old service is null on the first registration of a type.
            this.RaiseServiceRegistered(oldService, service);
        }

        /// <summary>
        /// Obtains service instance from the locator, with the given generic type.
        /// Null object is returned when requested service is missing.
        /// </summary>
        /// <typeparam name="T">The generic type of the service.</typeparam>
        /// <returns>The service instance.</returns>
        public T GetService<T>()
        {
            var type = typeof(T);
            // A missing service yields default(T): null for interfaces, zero or empty for value
            // types.
            var result = default(T);
            if (this.services.ContainsKey(type))
            {
                result = (T)this.services[type];
            }

            return result;
        }

        /// <summary>
        /// Sets the internal service variable.
        /// </summary>
        /// <param name="type">The interface type of the service.</param>
        /// <param name="service">The service instance.</param>
        private void SetServiceInternal(Type type, object service)
        {
            // Matches are exact type comparisons, so the selection service must be registered as
            // ISelectionService<IDiagramItem> precisely. The "as" casts store null when the
            // instance does not implement the interface.
            if (type == typeof(IRotationService))
            {
                this.rotationService = service as IRotationService;
            }
            else if (type == typeof(IResizingService))
            {
                this.resizingService = service as IResizingService;
            }
            else if (type == typeof(IDraggingService))
            {
                this.draggingService = service as IDraggingService;
            }
            else if (type == typeof(ISnappingService))
            {
                this.snappingService = service as ISnappingService;
            }
            else if (type == typeof(IDataTransferService))
            {
                this.dataTransferService = service as IDataTransferService;
            }
            else if (type == typeof(IGroupService))
            {
                this.groupService = service as IGroupService;
            }
            else if (type == typeof(IUndoRedoService))
            {
                this.undoRedoService = service as IUndoRedoService;
            }
            else if (type == typeof(ISelectionService<IDiagramItem>))
            {
                this.selectionService = service as ISelectionService<IDiagramItem>;
            }
            else if (type == typeof(IManipulationPointService))
            {
                this.manipulationPointService = service as IManipulationPointService;
            }
            else if (type == typeof(IHitTestService))
            {
                this.hitTestService = service as IHitTestService;
            }
            else if (type == typeof(IAdornerService))
            {
                this.adornerService = service as IAdornerService;
            }
            else if (type == typeof(ISerializationService))
            {
                this.serializationService = service as ISerializationService;
            }
            else if (type == typeof(IVirtualizationService))
            {
                this.virtualizationService = service as IVirtualizationService;
            }
            else if (type == typeof(IRoutingService))
            {
                this.routingService = service as IRoutingService;
            }
            else if (type == typeof(ISegmentationService))
            {
                this.segmentationService = service as ISegmentationService;
            }
            else if (type == typeof(IDrawingService))
            {
                this.drawingService = service as IDrawingService;
            }
            else if (type == typeof(ILayoutService))
            {
                this.layoutService = service as ILayoutService;
            }
            else if (type == typeof(IToolService))
            {
                this.toolService = service as IToolService;
            }
        }

        /// <summary>
        /// Occurs when register ends to give the caller of the event,
        /// chance to reassign the service to some services references.
        /// </summary>
        public event EventHandler<ServiceRegisterEventArgs> ServiceRegistered;

        /// <summary>
        /// Raises the service registered event.
        /// </summary>
        /// <param name="oldService">The old service.</param>
        /// <param name="newService">The new service.</param>
        private void RaiseServiceRegistered(object oldService, object newService)
        {
            // No event arguments are allocated when nothing is subscribed.
            if (this.ServiceRegistered != null)
            {
                var args = new ServiceRegisterEventArgs(oldService, newService);
                this.ServiceRegistered(this, args);
            }
        }
    }
}
