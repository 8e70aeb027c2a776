/*
 * Coordinates a diagram's shapes and connections with the services it owns. The constructor
 * registers default services through a ServiceLocator, and each registration hooks that service's
 * events to this controller. Those events, such as rotate, resize, drag, selection, undo-redo and
 * snapping, are relayed as diagram events on the graph and keep the adorner and segmentation index
 * current. Edits are built as undoable commands and run through the undo-redo service, or applied
 * directly when not undoable. Two storage modes run side by side: with no graph source, containers
 * are added to graph.Items directly; with an observable graph source, model nodes and links are
 * changed in the source instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Keys = System.Windows.Forms.Keys;

namespace Telerik.Windows.Diagrams.Core
{
    public sealed class GraphController : IControllerService, ISerializable
    {
        #region Fields

        /// <summary>
        /// Maps model items to their diagram containers and back. Add, remove, paste and connection
        /// creation all read or update this mapping, so it must stay paired with what the graph
        /// holds.
        /// </summary>
        readonly IContainerGeneratorInternal containerGenerator;

        /// <summary>
        /// True while the controller edits graph.Items itself. While it is set, AddItem returns at
        /// once and RemoveItem skips removing the shape or connection, so the collection change the
        /// controller just caused is not handled a second time. Every setter resets it in a finally
        /// block, so an exception cannot leave it stuck.
        /// </summary>
        bool itemsInternallyChanging;

        internal readonly IGraphInternal graph;

        readonly ServiceLocator serviceLocator;

        /// <summary>
        /// Non-null only while AlignShapes runs. AlignShape appends one MoveItemCommand per moved
        /// shape, nested children included, so the whole alignment becomes a single undo step.
        /// </summary>
        CompositeCommand alignCommand;

        /// <summary>
        /// The full shape set passed to the current AlignShapes call. AlignShape uses it to decide
        /// which container children move along with their container. It is null outside that call.
        /// </summary>
        List<IShape> allShapesForAlignment;

        #endregion

        #region Constructors

        public GraphController(IGraphInternal graph, IContainerGeneratorInternal containerGenerator)
        {
            this.containerGenerator = containerGenerator;
            this.graph = graph;
            this.serviceLocator = new ServiceLocator(this.graph, this);
            // The handler must be subscribed before RegisterDefaultServices runs. Each default
            // registration raises ServiceRegistered, and that event is what wires the service's
            // events to this controller. In the reverse order, the default services would never be
            // hooked up.
            this.ServiceLocator.ServiceRegistered += this.OnServiceLocatorServiceRegistered;
            this.ServiceLocator.RegisterDefaultServices();
        }

        #endregion
        #region Properties

        public ServiceLocator ServiceLocator
        {
            get { return this.serviceLocator; }
        }

        IGraphServiceLocator Services
        {
            get { return this.serviceLocator; }
        }

        /// <summary>
        /// True while a rotation, drag, resize or connection-point manipulation is in progress.
        /// Property-change handlers check it to hold back segmentation remapping and adorner
        /// refreshes until the gesture's completion handler runs.
        /// </summary>
        bool IsServiceManipulating
        {
            get
            {
                return this.Services.RotationService.IsRotating ||
                       this.Services.DraggingService.IsDragging ||
                       this.Services.ResizingService.IsResizing ||
                       this.Services.ManipulationPointService.IsManipulating;
            }
        }

        IToolService ToolService
        {
            get { return this.Services.ToolService; }
        }

        #endregion
        #region Event handling

        /// <summary>
        /// Runs whenever the locator registers or replaces a service. For a recognised service type
        /// it removes this controller's handlers from the replaced instance and adds them to the
        /// new one, so only the current instance feeds the controller. A null NewService is
        /// ignored. The type checks form an else-if chain, so an object implementing several of
        /// these interfaces is wired only for the first one that matches. A service matching none
        /// of them gets no handlers.
        /// </summary>
        void OnServiceLocatorServiceRegistered(object sender, ServiceRegisterEventArgs e)
        {
            if (e.NewService != null)
            {
                object o = e.NewService;
                if (o is IRotationService)
                {
                    if (e.OldService != null)
                    {
                        var oldService = e.OldService as IRotationService;
                        oldService.Rotating -= this.OnRotationServiceRotating;
                        oldService.StartRotating -= this.OnRotationServiceStartRotating;
                        oldService.CompleteRotating -= this.OnRotationServiceCompleteRotating;
                    }

                    var newService = e.NewService as IRotationService;
                    newService.Rotating += this.OnRotationServiceRotating;
                    newService.StartRotating += this.OnRotationServiceStartRotating;
                    newService.CompleteRotating += this.OnRotationServiceCompleteRotating;
                }
                else if (o is IResizingService)
                {
                    if (e.OldService != null)
                    {
                        var oldService = e.OldService as IResizingService;
                        oldService.Resizing -= this.OnResizingServiceResizing;
                        oldService.StartResizing -= this.OnResizingServiceStartResizing;
                        oldService.CompleteResizing -= this.OnResizingServiceCompleteResizing;
                    }

                    var newService = e.NewService as IResizingService;

                    newService.Resizing += this.OnResizingServiceResizing;
                    newService.StartResizing += this.OnResizingServiceStartResizing;
                    newService.CompleteResizing += this.OnResizingServiceCompleteResizing;
                }
                else if (o is IDraggingService)
                {
                    if (e.OldService != null)
                    {
                        var oldService = e.OldService as IDraggingService;
                        oldService.Dragging -= this.OnDraggingServiceOnDragging;
                        oldService.StartDragging -= this.OnDaggingServiceStartDragging;
                        oldService.CompleteDragging -= this.OnDraggingServiceCompleteDragging;
                        oldService.DragEnter -= this.OnDraggingServiceDragEnter;
                        oldService.DragLeave -= this.OnDraggingServiceDragLeave;
                        oldService.Drop -= this.OnDraggingServiceDrop;
                    }

                    var newService = e.NewService as IDraggingService;
                    newService.Dragging += this.OnDraggingServiceOnDragging;
                    newService.StartDragging += this.OnDaggingServiceStartDragging;
                    newService.CompleteDragging += this.OnDraggingServiceCompleteDragging;
                    newService.DragEnter += this.OnDraggingServiceDragEnter;
                    newService.DragLeave += this.OnDraggingServiceDragLeave;
                    newService.Drop += this.OnDraggingServiceDrop;
                }
                else if (o is ISnappingService)
                {
                    if (e.OldService != null)
                    {
                        var oldService = e.OldService as ISnappingService;
                        oldService.SnappingLinesCalculated -= this.OnSnappingServiceSnappingLinesCalculated;
                    }

                    var newService = e.NewService as ISnappingService;
                    newService.SnappingLinesCalculated += this.OnSnappingServiceSnappingLinesCalculated;
                }
                else if (o is IGroupService)
                {
                    if (e.OldService != null)
                    {
                        var oldService = e.OldService as IGroupService;
                        oldService.GroupsChanged -= this.GroupService_GroupsChanged;
                    }

                    var newService = e.NewService as IGroupService;
                    newService.GroupsChanged += this.GroupService_GroupsChanged;
                }
                else if (o is IUndoRedoService)
                {
                    if (e.OldService != null)
                    {
                        var oldService = e.OldService as IUndoRedoService;
                        oldService.ActionExecuted -= this.OnUndoRedoServiceActionExecuted;
                    }

                    var newService = e.NewService as IUndoRedoService;
                    newService.ActionExecuted += this.OnUndoRedoServiceActionExecuted;
                }
                else if (o is ISelectionService<IDiagramItem>)
                {
                    if (e.OldService != null)
                    {
                        var oldService = e.OldService as ISelectionService<IDiagramItem>;
                        oldService.PreviewSelectionChanged -= this.OnSelectionServicePreviewSelectionChanged;
                        oldService.SelectionChanged -= this.OnSelectionServiceSelectionChanged;
                    }

                    var newService = e.NewService as ISelectionService<IDiagramItem>;
                    newService.PreviewSelectionChanged += this.OnSelectionServicePreviewSelectionChanged;
                    newService.SelectionChanged += this.OnSelectionServiceSelectionChanged;
                }
                else if (o is IManipulationPointService)
                {
                    if (e.OldService != null)
                    {
                        var oldService = e.OldService as IManipulationPointService;
                        oldService.ManipulationCompleted -= this.OnManipulationPointServiceManipulationCompleted;
                        oldService.ManipulationStarted -= this.OnManipulationPointServiceManipulationStarted;
                        oldService.Manipulating -= this.OnManipulationPointServiceManipulating;
                    }

                    var newService = e.NewService as IManipulationPointService;
                    newService.ManipulationCompleted += this.OnManipulationPointServiceManipulationCompleted;
                    newService.ManipulationStarted += this.OnManipulationPointServiceManipulationStarted;
                    newService.Manipulating += this.OnManipulationPointServiceManipulating;
                }
            }
        }

        /// <summary>
        /// During a rotation the adorner is turned to the new angle and shifted by the reported
        /// offset before the RotateDelta diagram event is published.
        /// </summary>
        void OnRotationServiceRotating(object sender, RotatingEventArgs e)
        {
            this.Services.AdornerService.UpdateAdornerAngle(e.NewAngle);
            this.Services.AdornerService.UpdateAdornerBounds(e.AdornerOffset);
            this.graph.PublishDiagramEvent(DiagramEvent.RotateDelta, e);
        }

        /// <summary>
        /// The value returned by publishing the Rotating diagram event is written back as Cancel,
        /// so a diagram handler can veto the rotation. If the rotation goes ahead and no other
        /// gesture is active, every shape is remapped into the segmentation index first.
        /// </summary>
        void OnRotationServiceStartRotating(object sender, CancelingManipulationEventArgs e)
        {
            e.Cancel = this.graph.PublishDiagramEvent(DiagramEvent.Rotating, e);
            if (false == e.Cancel
                && !this.IsServiceManipulating)
            {
                this.Services.SegmentationService.MapShapes(this.graph.Shapes);
            }
        }

        /// <summary>
        /// A full remap is needed here because Bounds changes made during a gesture skip MapShape
        /// in OnShapePropertyChanged.
        /// </summary>
        void OnRotationServiceCompleteRotating(object sender, RotatingEventArgs e)
        {
            this.graph.PublishDiagramEvent(DiagramEvent.Rotate, e);
            this.Services.SegmentationService.MapShapes(this.graph.Shapes);
        }

        /// <summary>
        /// Same pattern as the rotation start: the Resizing diagram event may cancel, and otherwise
        /// the shapes are remapped before the gesture begins.
        /// </summary>
        void OnResizingServiceStartResizing(object sender, CancelingManipulationEventArgs e)
        {
            e.Cancel = this.graph.PublishDiagramEvent(DiagramEvent.Resizing, e);
            if (false == e.Cancel
                && !this.IsServiceManipulating)
            {
                this.Services.SegmentationService.MapShapes(this.graph.Shapes);
            }
        }

        /// <summary>
        /// As with rotation, the shapes are remapped once the resize completes, because per-step
        /// Bounds changes skipped segmentation while the gesture ran.
        /// </summary>
        void OnResizingServiceCompleteResizing(object sender, ResizingEventArgs e)
        {
            this.graph.PublishDiagramEvent(DiagramEvent.Resize, e);
            this.Services.SegmentationService.MapShapes(this.graph.Shapes);
        }

        /// <summary>
        /// The adorner is sized to the new bounds before the ResizeDelta event goes out, so
        /// handlers of that event see the adorner already updated.
        /// </summary>
        void OnResizingServiceResizing(object sender, ResizingEventArgs e)
        {
            this.Services.AdornerService.UpdateAdornerBounds(e.NewBounds);
            this.graph.PublishDiagramEvent(DiagramEvent.ResizeDelta, e);
        }

        /// <summary>
        /// The adorner is moved by the difference between the new and old positions. For example, a
        /// move from (10,10) to (15,8) shifts it by (5,-2). Scrollbars are recalculated on every
        /// drag step.
        /// </summary>
        void OnDraggingServiceOnDragging(object sender, PositionChangedEventArgs e)
        {
            this.Services.AdornerService.UpdateAdornerBounds(e.NewPosition.Substract(e.OldPosition));
            this.graph.PublishDiagramEvent(DiagramEvent.DragDelta, e);
            this.graph.UpdateScrollbars();
        }

        /// <summary>
        /// Segmentation is refreshed only after the drop, because Bounds changes during the drag
        /// skip MapShape.
        /// </summary>
        void OnDraggingServiceCompleteDragging(object sender, PositionChangedEventArgs e)
        {
            this.graph.PublishDiagramEvent(DiagramEvent.Drag, e);
            this.Services.SegmentationService.MapShapes(this.graph.Shapes);
        }

        /// <summary>
        /// The Dragging diagram event can cancel the drag. If it does not and no other gesture is
        /// active, all shapes are remapped before the drag starts.
        /// </summary>
        void OnDaggingServiceStartDragging(object sender, CancelingPositionChangedEventArgs e)
        {
            e.Cancel = this.graph.PublishDiagramEvent(DiagramEvent.Dragging, e);
            if (false == e.Cancel
                && !this.IsServiceManipulating)
            {
                this.Services.SegmentationService.MapShapes(this.graph.Shapes);
            }
        }

        /// <summary>
        /// Both the start and completion of a connection-point manipulation copy the diagram
        /// event's result into Cancel, so diagram handlers can veto either step.
        /// </summary>
        void OnManipulationPointServiceManipulationStarted(object sender, ManipulationEventArgs e)
        {
            e.Cancel = this.graph.PublishDiagramEvent(DiagramEvent.ConnectionManipulationStarted, e);
        }

        void OnManipulationPointServiceManipulationCompleted(object sender, ManipulationEventArgs e)
        {
            e.Cancel = this.graph.PublishDiagramEvent(DiagramEvent.ConnectionManipulationCompleted, e);
        }

        void OnManipulationPointServiceManipulating(object sender, EventArgs e)
        {
            this.graph.PublishDiagramEvent(DiagramEvent.ConnectionManipulating, e);
        }

        /// <summary>
        /// The adorner receives a list snapshot of the selected items and is then refitted to the
        /// new selection bounds. After that the Select diagram event publishes the removed and
        /// added items.
        /// </summary>
        void OnSelectionServiceSelectionChanged(object sender, DiagramSelectionChangedEventArgs e)
        {
            this.Services.AdornerService.UpdateSelectedItems(this.Services.SelectionService.SelectedItems.ToList());
            this.RefreshManipulationAdorner();
            this.graph.PublishDiagramEvent(
                DiagramEvent.Select, new SelectionEventArgs(e.RemovedItems, e.AddedItems));
        }

        /// <summary>
        /// Preview phase: if the Selecting diagram event returns true, the change is marked
        /// Handled.
        /// </summary>
        void OnSelectionServicePreviewSelectionChanged(object sender, DiagramSelectionChangedEventArgs e)
        {
            e.Handled = this.graph.PublishDiagramEvent(DiagramEvent.Selecting, new SelectionEventArgs(e.RemovedItems, e.AddedItems));
        }

        /// <summary>
        /// Adorners are refreshed after every executed undo-redo action, because the action may
        /// have moved, added or removed items.
        /// </summary>
        void OnUndoRedoServiceActionExecuted(object sender, CommandEventArgs e)
        {
            this.graph.PublishDiagramEvent(DiagramEvent.CommandExecuted, e);
            this.graph.UpdateAdorners();
        }

        void OnSnappingServiceSnappingLinesCalculated(object sender, SnappingLinesCalculatedEventArgs e)
        {
            this.graph.PublishDiagramEvent(DiagramEvent.SnappingLinesCalculated, e);
        }

        /// <summary>
        /// Handles property changes on connections wired by AttachConnectionEvents. Depending on
        /// the property, it syncs selection, recomputes geometry and virtualization, updates bound
        /// model links, or refreshes the adorner.
        /// </summary>
        void OnConnectionPropertyChanged(object sender, PropertyEventArgs e)
        {
            var connection = sender as IConnection;
            if (connection != null)
            {
                switch (e.PropertyName)
                {
                    // Setting IsSelected on the connection is mirrored into the selection service.
                    // The item is added to the existing selection rather than replacing it,
                    // subject to SelectItem's selection-mode check.
                    case "IsSelected":
                        if (connection.IsSelected)
                        {
                            this.SelectItem(connection, true);
                        }
                        else
                        {
                            this.DeselectItem(connection);
                        }

                        break;
                    // A new endpoint shape changes the geometry, so the connection is recomputed
                    // and its virtualization state re-evaluated. When a graph source is bound, the
                    // model link's Source or Target is also set to the model item behind the new
                    // shape.
                    case "Source":
                    case "Target":
                        connection.Update(false);
                        this.Services.VirtualizationService.Virtualize(connection.Yield());
                        if (this.graph.GraphSource != null)
                        {
                            this.UpdateConnectionModels(connection, e.PropertyName);
                        }

                        break;
                    // Moved endpoints change the multi-selection bounds, so the adorner is
                    // refreshed only when more than one item is selected and no gesture is
                    // running. During a gesture the gesture's own handlers move the adorner.
                    case "StartPoint":
                    case "EndPoint":
                        this.Services.VirtualizationService.Virtualize(connection.Yield());
                        if (connection.IsSelected &&
                            !this.IsServiceManipulating &&
                            this.Services.SelectionService.SelectedItemsCount > 1)
                        {
                            this.RefreshManipulationAdorner();
                        }

                        break;
                    // The counterpart of the case above: a bounds change refreshes the adorner
                    // only when this connection is the single selected item.
                    case "Bounds":
                        this.Services.VirtualizationService.Virtualize(connection.Yield());
                        if (connection.IsSelected &&
                            !this.IsServiceManipulating &&
                            this.Services.SelectionService.SelectedItemsCount == 1)
                        {
                            this.RefreshManipulationAdorner();
                        }

                        break;
                    case "ConnectionType":
                        this.graph.UpdateAdorners();
                        break;
                }
            }
        }

        /// <summary>
        /// Passes the activated edit point to the tool registered under the connection-manipulation
        /// name and activates that tool. If the lookup returns nothing of that tool type, the
        /// activation is ignored.
        /// </summary>
        void OnConnectionManipulationPointActivated(object sender, ManipulationPointActivatedEventArgs<IConnectionEditPoint> e)
        {
            var tool = this.ToolService.FindTool("ConnectionManipulation Tool") as ConnectionManipulationTool;
            if (tool != null)
            {
                tool.ActiveManipulationPoint = e.Entity;
                this.ToolService.ActivateTool("ConnectionManipulation Tool");
            }
        }

        /// <summary>
        /// Handles property changes on shapes wired by AttachShapeEvents. It mirrors selection, and
        /// for rotation or bounds changes it updates attached connections, adorners,
        /// virtualization, segmentation, viewport and routing.
        /// </summary>
        void OnShapePropertyChanged(object sender, PropertyEventArgs e)
        {
            var shape = sender as IShape;
            if (shape != null)
            {
                switch (e.PropertyName)
                {
                    case "IsSelected":
                        if (shape.IsSelected)
                        {
                            this.SelectItem(shape, true);
                        }
                        else
                        {
                            this.DeselectItem(shape);
                        }

                        break;

                    case "RotationAngle":
                        // The single-selection check is taken before the attached connections are
                        // updated. While a rotation gesture is active, the rotation handlers drive
                        // the adorner instead. Outside a gesture, a sole selected shape has its
                        // adorner turned to the shape's angle; otherwise the adorner is recomputed
                        // from the selection bounds.
                        var isSingleSelectedShape = this.Services.SelectionService.IsSingleSelected(shape);
                        this.UpdateConnectionsAndCheckForSelection(shape);
                        if (!this.Services.RotationService.IsRotating)
                        {
                            if (isSingleSelectedShape)
                            {
                                this.Services.AdornerService.UpdateAdornerAngle(shape.RotationAngle);
                                this.graph.UpdateAdorners();
                            }
                            else
                            {
                                this.RefreshManipulationAdorner();
                            }
                        }

                        this.Services.RoutingService.AutoUpdateConnections(shape);
                        break;

                    case "Bounds":
                        // Attached connections are updated first, and the call reports whether any
                        // of them is selected. A selected connection that moves with the shape
                        // also requires an adorner refresh, even when the shape itself is not
                        // selected.
                        bool isConnectionSelected = this.UpdateConnectionsAndCheckForSelection(shape);
                        if (shape.IsSelected || isConnectionSelected)
                        {
                            if (!this.IsServiceManipulating)
                            {
                                this.RefreshManipulationAdorner();
                            }
                        }

                        this.Services.VirtualizationService.Virtualize(shape.Yield());
                        // MapShape is skipped during a gesture, because the gesture completion
                        // handlers remap every shape once it ends.
                        if (!this.IsServiceManipulating)
                        {
                            this.Services.SegmentationService.MapShape(shape);
                        }

                        ((RadDiagramElement)this.graph).UpdateViewport();
                        this.graph.UpdateScrollbars();
                        this.Services.RoutingService.AutoUpdateConnections(shape);
                        break;
                }
            }
        }

        void GroupService_GroupsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.graph.PublishDiagramEvent(DiagramEvent.GroupsChanged, e);
        }

        /// <summary>
        /// Drop, DragLeave and DragEnter are forwarded to the drag-aware shape currently under the
        /// dragged items, when there is one.
        /// </summary>
        void OnDraggingServiceDrop(object sender, DragItemsEventArgs e)
        {
            IDragDropAware dragDropAware = e.DragOverShape;
            if (dragDropAware != null)
            {
                dragDropAware.OnDrop(e);
            }
        }

        void OnDraggingServiceDragLeave(object sender, DragItemsEventArgs e)
        {
            IDragDropAware dragDropAware = e.DragOverShape;
            if (dragDropAware != null)
            {
                dragDropAware.OnDragLeave(e);
            }
        }

        void OnDraggingServiceDragEnter(object sender, DragItemsEventArgs e)
        {
            IDragDropAware dragDropAware = e.DragOverShape;
            if (dragDropAware != null)
            {
                dragDropAware.OnDragEnter(e);
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Entry point for changes to the graph's item collection. The group service sees every
        /// change first. Add and Replace create containers through AddItem, and Remove and Replace
        /// drop them through RemoveItem; Replace adds the new items before removing the old ones.
        /// Move is ignored, and Reset clears everything with Clear(true). The virtualization
        /// service is notified last in every case.
        /// </summary>
        public void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            this.Services.GroupService.DiagramItemsChanged(e);
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    e.NewItems.OfType<object>().ToList().ForEach(i => this.AddItem(i));
                    break;
                case NotifyCollectionChangedAction.Remove:
                    e.OldItems.OfType<object>().ToList().ForEach(i => this.RemoveItem(i));
                    break;
                case NotifyCollectionChangedAction.Replace:
                    e.NewItems.OfType<object>().ToList().ForEach(i => this.AddItem(i));
                    e.OldItems.OfType<object>().ToList().ForEach(i => this.RemoveItem(i));
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    this.Clear(true);
                    break;
            }

            this.Services.VirtualizationService.NotifyItemsChanged(e);
        }

        /// <summary>
        /// Rebuilds the diagram from a new graph source. Nodes and links are merged into one list
        /// by Union, which keeps a single copy of any object found in both, and containers are
        /// generated for them together. Shapes are added before connections, and neither addition
        /// is undoable. Both internal-change flags stay set until the finally block, so the
        /// resulting collection notifications are not handled again.
        /// </summary>
        public void OnGraphSourceChanged(IGraphSource source)
        {
            this.graph.Items.Clear();
            if (source != null)
            {
                List<object> items = source.Items.OfType<object>().Union<object>(source.Links).ToList();
                IEnumerable containers = this.containerGenerator.GenerateContainers(items);
                this.itemsInternallyChanging = true;
                this.graph.IsInternalItemsChange = true;
                try
                {
                    foreach (IShape shape in containers.OfType<IShape>())
                    {
                        this.AddShape(shape, false);
                    }

                    foreach (IConnection connection in containers.OfType<IConnection>())
                    {
                        this.AddConnection(connection, false);
                    }
                }
                finally
                {
                    this.itemsInternallyChanging = false;
                    this.graph.IsInternalItemsChange = false;
                }
            }
        }

        /// <summary>
        /// Adding is undoable by default: the add command is executed through the undo-redo
        /// service. Otherwise AddConnectionInternal attaches events and puts the container into
        /// graph.Items at once.
        /// </summary>
        public void AddConnection(IConnection connection, bool isUndoable = true)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (isUndoable)
            {
                this.ExecuteUndoableCommand(this.CreateUndoableAddCommand(connection));
            }
            else
            {
                this.AddConnectionInternal(connection);
            }
        }

        public void AddShape(IShape shape, bool isUndoable = true)
        {
            if (shape == null)
            {
                throw new ArgumentNullException("shape");
            }

            if (isUndoable)
            {
                this.ExecuteUndoableCommand(this.CreateUndoableAddCommand(shape));
            }
            else
            {
                this.AddShapeInternal(shape);
            }
        }

        /// <summary>
        /// Adds a model object by going through AddItem, which raises ItemsChanging (a handler may
        /// cancel) and generates the container. The return value is the container looked up for the
        /// item, cast to IShape, so it is null when the item maps to a connection or no container
        /// was created.
        /// </summary>
        public IShape AddShape(object item, bool isUndoable = true)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            this.AddItem(item, isUndoable);
            return this.GetContainerFromItem(item) as IShape;
        }

        /// <summary>
        /// Unlike adding, removal defaults to not undoable.
        /// </summary>
        public void RemoveConnection(IConnection connection, bool isUndoable = false)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (isUndoable)
            {
                this.ExecuteUndoableCommand(this.CreateUndoableRemoveCommand(connection));
            }
            else
            {
                this.RemoveConnectionInternal(connection);
            }
        }

        /// <summary>
        /// On the direct path, a container shape is emptied before the shape itself is removed.
        /// Connections are then detached rather than deleted: each outgoing link loses its Source
        /// and each incoming link its Target, so those connections stay in the diagram with a free
        /// end. Finally the shape is taken out of its own parent container.
        /// </summary>
        public void RemoveShape(IShape shape, bool isUndoable = false)
        {
            if (shape == null)
            {
                throw new ArgumentNullException("shape");
            }

            if (isUndoable)
            {
                this.ExecuteUndoableCommand(this.CreateUndoableRemoveCommand(shape));
                return;
            }

            IContainerShape container = shape as IContainerShape;
            if (container != null)
            {
                List<RadElement> items = container.Items.ToList();
                container.RemoveItems(items);
            }

            this.RemoveShapeInternal(shape);

            foreach (IConnection connection in shape.OutgoingLinks.ToList())
            {
                connection.Source = null;
            }

            foreach (IConnection connection in shape.IncomingLinks.ToList())
            {
                connection.Target = null;
            }

            IContainerShape parentContainer = shape.ParentContainer;
            if (parentContainer != null)
            {
                parentContainer.RemoveItem(shape);
            }
        }

        /// <summary>
        /// Maps the enum to the name under which each tool is registered. Any value not listed
        /// leaves the name empty, and that empty name is still assigned as the primary tool.
        /// </summary>
        public void ActivateTool(MouseTool mouseTool)
        {
            string tool = string.Empty;

            switch (mouseTool)
            {
                case MouseTool.PointerTool:
                    tool = "Pointer Tool";
                    break;
                case MouseTool.ConnectorTool:
                    tool = "Connection Tool";
                    break;
                case MouseTool.PanTool:
                    tool = "Panning Tool";
                    break;
                case MouseTool.PathTool:
                    tool = "PathTool";
                    break;
                case MouseTool.PencilTool:
                    tool = "PencilTool";
                    break;
                case MouseTool.TextTool:
                    tool = "Text Tool";
                    break;
            }

            this.ToolService.PrimaryTool = tool;
        }
        /// <summary>
        /// Shapes whose parent container is also in the set are left out of the top-level pass,
        /// because AlignShape moves them together with their container. For example, given shape A,
        /// container C and C's child B, only A and C are aligned at the top level and B is aligned
        /// inside C. All moves go into one composite command, which runs once, so a single undo
        /// reverses the whole alignment. When nothing is left to align, no command runs.
        /// </summary>
        public void AlignShapes(Alignment alignment, IEnumerable<IShape> shapes)
        {
            this.allShapesForAlignment = shapes.ToList();
            this.alignCommand = new CompositeCommand("Move Items");

            List<IShape> shapesToAlign =
                this.allShapesForAlignment.Where(s => s.ParentContainer == null || !shapes.Contains(s.ParentContainer)).ToList();
            if (shapesToAlign.Count > 0)
            {
                List<Rect> oldRects = shapesToAlign.Select(shape => shape.ActualBounds).ToList();
                List<Point> newPoints = AlignmentService.AlignBounds(oldRects, alignment).ToList();

                for (int i = 0; i < shapesToAlign.Count; i++)
                {
                    IShape selectedShape = shapesToAlign[i];
                    Point alignedPosition = newPoints[i];
                    Point oldPosition = selectedShape.Position;
                    this.AlignShape(selectedShape, oldPosition, alignedPosition, alignment);
                }

                this.Services.UndoRedoService.ExecuteCommand(this.alignCommand, null);
            }

            // The fields only have meaning during this call, so they are cleared even when nothing
            // was aligned.
            this.allShapesForAlignment = null;
            this.alignCommand = null;
        }
        /// <summary>
        /// Moves each shape to the point the snapping service gives for its position. All the moves
        /// go into one undoable composite. A null or empty sequence does nothing.
        /// </summary>
        public void SnapShapes(IEnumerable<IShape> shapes)
        {
            if (shapes != null && shapes.Any())
            {
                CompositeCommand snapCommand = new CompositeCommand("Move Items");

                foreach (MoveItemCommand c in shapes
                    .Select(tempItem => new {tempItem, snappedPosition = this.Services.SnappingService.SnapPoint(tempItem.Position)})
                    .Select(a => new MoveItemCommand("Move Item", a.tempItem, a.tempItem.Position, a.snappedPosition)))
                {
                    snapCommand.AddCommand(c);
                }

                this.Services.UndoRedoService.ExecuteCommand(snapCommand, null);
            }
        }

        public void ChangeTool(string toolName)
        {
            this.ToolService.ActivateTool(toolName);
        }

        /// <summary>
        /// After the layout, virtualization is recomputed for the new positions and the adorner is
        /// refitted to the moved selection.
        /// </summary>
        public void Layout(LayoutType type = LayoutType.Sugiyama, object settings = null)
        {
            this.Services.LayoutService.Layout(type, settings);
            this.Services.VirtualizationService.Virtualize();
            this.RefreshManipulationAdorner();
        }

        public void ForceRealization()
        {
            this.Services.VirtualizationService.ForceRealization();
        }

        /// <summary>
        /// The active tool gets the key first. Only when it does not handle the key, the key is Tab
        /// and focus is inside an item, Tab cycles the selection; in that case the method reports
        /// the key as handled.
        /// </summary>
        public bool KeyDown(KeyArgs e)
        {
            bool result = this.ToolService.KeyDown(e);
            if (!result
                && e.Key == Keys.Tab
                && e.IsFocusWithinItem)
            {
                this.PerformTabSelection();
                return true;
            }

            return result;
        }

        public bool KeyUp(KeyArgs e)
        {
            return this.ToolService.KeyUp(e);
        }

        public void MouseDown(PointerArgs e)
        {
            this.ToolService.MouseDown(e);
            // After the tool handles the press, every item still in edit mode leaves it. The query
            // is copied to a list before the flags are changed.
            foreach (IDiagramItem item in IGraphExtensions.DiagramItems(this.graph).Where(i => i.IsInEditMode).ToList())
            {
                item.IsInEditMode = false;
            }
        }

        public void MouseDoubleClick(PointerArgs e)
        {
            // Hit testing uses the transformed point, and the last shape in the returned list is
            // used. If a ShapeDoubleClicked handler returns true, the tool never sees the double
            // click.
            IShape shape = this.Services.HitTestService.GetTopShapesUnderPoint(e.TransformedPoint).LastOrDefault();

            bool handled = false;
            if (shape != null)
            {
                handled = this.graph.PublishDiagramEvent(DiagramEvent.ShapeDoubleClicked, new GenericEventArgs<IShape>(shape, e.OriginalMouseEventArgs));
            }

            if (!handled)
            {
                this.ToolService.MouseDoubleClick(e);
            }
        }

        public void MouseMove(PointerArgs e)
        {
            this.ToolService.MouseMove(e);
        }

        /// <summary>
        /// The tool handles the release first, and its result is what gets returned. Click events
        /// follow: shapes are hit-tested at the transformed point, while connections are hit-tested
        /// at the raw e.Point.
        /// </summary>
        public bool MouseUp(PointerArgs e)
        {
            bool result = this.ToolService.MouseUp(e);

            IShape shape = this.Services.HitTestService.GetTopShapesUnderPoint(e.TransformedPoint).LastOrDefault();
            if (shape != null)
            {
                this.graph.PublishDiagramEvent(DiagramEvent.ShapeClicked, new GenericEventArgs<IShape>(shape, e.OriginalMouseEventArgs));
            }

            IConnection connection = this.Services.HitTestService.GetTopConnectionsUnderPoint(e.Point).LastOrDefault();
            if (connection != null)
            {
                this.graph.PublishDiagramEvent(DiagramEvent.ConnectionClicked, new GenericEventArgs<IConnection>(connection, e.OriginalMouseEventArgs));
            }

            return result;
        }
        /// <summary>
        /// With false (the default), only graph.Items is cleared, and the resulting Reset goes
        /// through OnItemsChanged, which calls Clear(true). With true, an ItemsChanging handler can
        /// cancel the clear. Otherwise connections are removed before shapes, any drawing in
        /// progress is completed, and the undo history is emptied.
        /// </summary>
        public void Clear(bool isItemsCollectionChanging = false)
        {
            if (!isItemsCollectionChanging)
            {
                this.graph.Items.Clear();
            }
            else
            {
                bool isItemsChanging = this.RaiseItemsChangingEvent(NotifyCollectionChangedAction.Reset, null, null);
                if (isItemsChanging)
                {
                    return;
                }
                this.ClearConnections();
                this.ClearShapes();
                this.Services.DrawingService.CompleteDraw();
                this.Services.UndoRedoService.Clear();
            }
        }

        /// <summary>
        /// Always removes the first shape until none remain. Passing true tells
        /// RemoveDiagramItemInternal not to touch graph.Items, since that collection is already
        /// being reset.
        /// </summary>
        public void ClearShapes()
        {
            while (this.graph.Shapes.Count > 0)
            {
                this.RemoveShapeInternal(this.graph.Shapes[0], true);
            }
        }

        public void ClearConnections()
        {
            while (this.graph.Connections.Count > 0)
            {
                this.RemoveConnectionInternal(this.graph.Connections[0], true);
            }
        }

        /// <summary>
        /// Multiplier for the paste offset when pasting into the diagram the items came from. Copy
        /// sets it to 1 and Cut sets it to 0, and every executed paste adds 1 (undo subtracts 1).
        /// With SnapX = 10, the first paste after a copy shifts items by 10 and the next by 20. The
        /// first paste after a cut shifts them by 0, which puts them back in place.
        /// </summary>
        int consequitivePasteCount = 1;

        public string Copy()
        {
            // Serializes the current selection and puts the text on the clipboard. COM and
            // security failures from the clipboard are swallowed, so the text is still returned
            // when the clipboard could not be set.
            SerializationInfo info = this.Services.SerializationService.SerializeItems(this.Services.SelectionService.SelectedItems);
            string returnValue = string.Empty;
            this.consequitivePasteCount = 1;
            try
            {
                returnValue = info.GetString();
                Clipboard.SetText(returnValue);
            }
            catch (COMException)
            {
            }
            catch (System.Security.SecurityException)
            {
            }

            return returnValue;
        }

        /// <summary>
        /// Returns null when the text does not parse into diagram serialization info. Otherwise the
        /// items are deserialized and merged at an offset, with the source diagram's metadata id
        /// deciding between a same-diagram or a foreign paste.
        /// </summary>
        public IEnumerable<IDiagramItem> Paste(string pasteText)
        {
            SerializationInfo info = Telerik.Windows.Diagrams.Core.SerializationInfo.CreateDiagramInfo(pasteText);
            if (info == null)
            {
                return null;
            }

            IEnumerable<IDiagramItem> result = this.Services.SerializationService.DeserializeItems(info, true);
            string metadataId = this.Services.SerializationService.GetMetadataId(info);
            return this.MergeItems(result, metadataId);
        }

        [DebuggerStepThrough]
        public string CutItems()
        {
            // The selection is copied into a new list before it is serialized and deleted, because
            // deleting items changes the selection.
            List<IDiagramItem> itemsToDelete = new List<IDiagramItem>(this.Services.SelectionService.SelectedItems);
            SerializationInfo info = this.Services.SerializationService.SerializeItems(itemsToDelete);
            string clipboardText = info.GetString();
            try
            {
                Clipboard.SetText(clipboardText);
            }
            catch (ArgumentNullException)
            {
            }
            catch (System.Security.SecurityException)
            {
            }

            // A zero count makes the first paste of cut items in the same diagram apply no offset.
            this.consequitivePasteCount = 0;
            this.DeleteItemsInternal(itemsToDelete, true, true);
            return clipboardText;
        }

        public void DeleteItems(IEnumerable<IDiagramItem> itemsToDelete, bool isUndoable)
        {
            this.DeleteItemsInternal(itemsToDelete, isUndoable, false);
        }

        public string Save()
        {
            SerializationInfo info = this.Serialize();
            // Returns null when serialization yields nothing, and otherwise the XML text.
            return info == null
                       ? null
                       : info.GetXml().ToString();
        }

        public void Load(string serializationValue)
        {
            this.Deserialize(Telerik.Windows.Diagrams.Core.SerializationInfo.CreateDiagramInfo(serializationValue));
        }

        public SerializationInfo Serialize()
        {
            return this.Services.SerializationService.Serialize();
        }

        /// <summary>
        /// Without a graph source, the deserialized shapes and then connections are added straight
        /// to the graph, and these additions are not undoable. With a graph source, model items are
        /// added only when the source implements ISerializableGraphSource; for any other source
        /// nothing is added.
        /// </summary>
        public void Deserialize(SerializationInfo info)
        {
            IEnumerable<IDiagramItem> items = this.Services.SerializationService.Deserialize(info);
            IEnumerable<IShape> shapes = items.OfType<IShape>();
            IEnumerable<IConnection> connections = items.OfType<IConnection>();

            if (this.graph != null &&
                this.graph.GraphSource == null)
            {
                foreach (IShape shape in shapes)
                {
                    this.graph.AddShape(shape, null, false);
                }

                foreach (IConnection connection in connections)
                {
                    this.graph.AddConnection(connection, false);
                }
            }
            else
            {
                var serializableGraphSource = this.graph.GraphSource as ISerializableGraphSource;
                if (serializableGraphSource != null)
                {
                    foreach (IShape shape in shapes)
                    {
                        serializableGraphSource.AddNode(this.containerGenerator.ItemFromContainer(shape));
                    }

                    foreach (IConnection connection in connections)
                    {
                        serializableGraphSource.AddLink(this.containerGenerator.ItemFromContainer(connection) as ILink);
                    }
                }
            }
        }

        /// <summary>
        /// In undoable mode, the created group is read back from the command after the undo-redo
        /// service has executed it.
        /// </summary>
        public IGroup Group(string name = null, bool isUndoable = false, params IGroupable[] items)
        {
            if (isUndoable)
            {
                GroupUndoableCommand command = new GroupUndoableCommand(this.Services.GroupService, name, items);
                this.Services.UndoRedoService.ExecuteCommand(command, null);
                return command.Group;
            }
            else
            {
                return this.Services.GroupService.Group(name, items);
            }
        }

        public void Ungroup(bool isUndoable = false, params IGroup[] groups)
        {
            if (isUndoable)
            {
                UngroupUndoableCommand command = new UngroupUndoableCommand(this.Services.GroupService, groups);
                this.Services.UndoRedoService.ExecuteCommand(command, null);
            }
            else
            {
                this.Services.GroupService.Ungroup(groups);
            }
        }

        /// <summary>
        /// Every item gets one more than the highest ZIndex among all other diagram items. For
        /// example, with others at 0, 3 and 5, each item becomes 6. Each command captures that
        /// item's own old value for undo. If the set contains every diagram item, nothing changes.
        /// </summary>
        public void BringToFront(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            if (!items.Any())
            {
                return;
            }

            var otherItems = IGraphExtensions.DiagramItems(this.graph).Except(items);
            if (otherItems.Any())
            {
                var newZIndex = otherItems.Max(i => i.ZIndex);
                CompositeCommand compositeCommand = new CompositeCommand("Bring To Front");
                foreach (IDiagramItem currentItem in items)
                {
                    var oldZIndex = currentItem.ZIndex;
                    compositeCommand.AddCommand(new UndoableDelegateCommand("Bring Forward", s => currentItem.ZIndex = newZIndex + 1, s => currentItem.ZIndex = oldZIndex));
                }

                if (isUndoable)
                {
                    this.Services.UndoRedoService.ExecuteCommand(compositeCommand, null);
                }
                else
                {
                    compositeCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Raises each item by exactly one, independently, without comparing it to its neighbours.
        /// For example, items at 2 and 3 become 3 and 4.
        /// </summary>
        public void BringForward(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            if (!items.Any())
            {
                return;
            }

            CompositeCommand compositeCommand = new CompositeCommand("Bring Forward");
            foreach (IDiagramItem currentItem in items)
            {
                var newZIndex = currentItem.ZIndex + 1;
                var oldZIndex = currentItem.ZIndex;
                compositeCommand.AddCommand(new UndoableDelegateCommand("Bring Forward", s => currentItem.ZIndex = newZIndex, s => currentItem.ZIndex = oldZIndex));
            }

            if (isUndoable)
            {
                this.Services.UndoRedoService.ExecuteCommand(compositeCommand, null);
            }
            else
            {
                compositeCommand.Execute(null);
            }
        }

        /// <summary>
        /// Lowers each item by one, independently. Unlike the bring methods, there is no null or
        /// empty check, so an empty input runs an empty composite.
        /// </summary>
        public void SendBackward(IEnumerable<IDiagramItem> itemsToSend, bool isUndoable = true)
        {
            CompositeCommand compositeCommand = new CompositeCommand("Send Backward");
            foreach (IDiagramItem currentItem in itemsToSend)
            {
                var newZIndex = currentItem.ZIndex - 1;
                var oldZIndex = currentItem.ZIndex;
                compositeCommand.AddCommand(new UndoableDelegateCommand("Bring Forward", s => currentItem.ZIndex = newZIndex, s => currentItem.ZIndex = oldZIndex));
            }

            if (isUndoable)
            {
                this.Services.UndoRedoService.ExecuteCommand(compositeCommand, null);
            }
            else
            {
                compositeCommand.Execute(null);
            }
        }

        /// <summary>
        /// Builds an asynchronous drag command over the selected shapes and connections and
        /// completes it immediately with the target states. Each shape's target is its position
        /// shifted by amount, keeping its current size and angle. Each connection's intermediate
        /// points are shifted in place by OffsetIntermediatePoints as the query is enumerated, and
        /// the connection's full point list is then passed on.
        /// </summary>
        public void Nudge(Point amount)
        {
            CompositeAsyncStateCommand c = this.Services.DraggingService.CreateAsyncDragCommand(this.Services.UndoRedoService,
                                                                                      Enumerable
                                                                                          .Union<IDiagramItem>(
                                                                                              this.Services
                                                                                                  .SelectionService
                                                                                                  .SelectedShapes,
                                                                                              this.Services
                                                                                                  .SelectionService
                                                                                                  .SelectedConnections));
            var shapes = Services.SelectionService.SelectedShapes
                                 .Select(s =>
                                         new ShapeInfo(new Point(s.Position.X + amount.X, s.Position.Y + amount.Y),
                                                       s.Bounds.ToSize(), s.RotationAngle)).OfType<Object>();
            var connections = this.Services.SelectionService.SelectedConnections.Select(connection => OffsetIntermediatePoints(connection, amount));
            c.Complete(true, shapes.Union(connections));
        }

        /// <summary>
        /// The input is materialised once, because it is enumerated both by Except and by the loop.
        /// Every item goes one below the lowest ZIndex among the other items; for example, with
        /// others at 2 and 4, each item becomes 1. If the set contains every diagram item, nothing
        /// changes.
        /// </summary>
        public void SendToBack(IEnumerable<IDiagramItem> itemsToSend, bool isUndoable = true)
        {
            var items = itemsToSend as IDiagramItem[] ?? itemsToSend.ToArray();
            IEnumerable<IDiagramItem> otherItems = IGraphExtensions.DiagramItems(this.graph).Except(items);
            var itemsArray = otherItems as IDiagramItem[] ?? otherItems.ToArray();

            if (!itemsArray.Any())
            {
                return;
            }

            var globalMinZIndex = itemsArray.Min(i => i.ZIndex);

            CompositeCommand compositeCommand = new CompositeCommand("Send To Back");
            foreach (IDiagramItem currentItem in items)
            {
                var newZIndex = globalMinZIndex - 1;
                var oldZIndex = currentItem.ZIndex;
                compositeCommand.AddCommand(new UndoableDelegateCommand("Send Backward", s => currentItem.ZIndex = newZIndex, s => currentItem.ZIndex = oldZIndex));
            }

            if (isUndoable)
            {
                this.Services.UndoRedoService.ExecuteCommand(compositeCommand, null);
            }
            else
            {
                compositeCommand.Execute(null);
            }
        }

        public void SelectItem(IDiagramItem selectedItem, bool addToExistingSelection = false)
        {
            // The item is added to the existing selection only when asked and when the diagram's
            // selection mode is not None; otherwise it replaces the selection. A null item clears
            // the selection.
            bool shouldAddItem = this.graph.SelectionMode != SelectionMode.None && addToExistingSelection;

            if (selectedItem == null)
            {
                this.Services.SelectionService.ClearSelection();
            }
            else
            {
                this.Services.SelectionService.SelectItem(selectedItem, shouldAddItem);
            }
        }

        /// <summary>
        /// A null item clears the whole selection rather than doing nothing.
        /// </summary>
        public void DeselectItem(IDiagramItem deselectedItem)
        {
            if (deselectedItem == null)
            {
                this.Services.SelectionService.ClearSelection();
            }
            else
            {
                this.Services.SelectionService.DeselectItem(deselectedItem);
            }
        }

        public bool IsInViewport(IDiagramItem item)
        {
            return this.Services.VirtualizationService.IsInViewport(item);
        }
        /// <summary>
        /// Called after the viewport moves or resizes: items are re-virtualized for the new visible
        /// area, then the scrollbars are updated.
        /// </summary>
        public void OnViewportChanged()
        {
            this.Services.VirtualizationService.Virtualize();
            this.graph.UpdateScrollbars();
        }

        /// <summary>
        /// Places pasted or dropped items and adds them through one undoable composite. Shapes and
        /// connections are offset first, containers are handled after the other shapes so their
        /// children can be re-attached, and finally the outermost groups and the items are
        /// selected. The input sequence is returned as given.
        /// </summary>
        public IEnumerable<IDiagramItem> MergeItems(IEnumerable<IDiagramItem> items, string originId, bool usePosition = false, Point position = default(Point), Size size = default(Size))
        {
            var itemsEnum = items as IDiagramItem[] ?? items.ToArray();

            // An expanded container among the selected shapes becomes the paste target for
            // top-level shapes, but only when no explicit position is used.
            var selectedContainer = this.Services.SelectionService.SelectedShapes.OfType<IContainerShape>().FirstOrDefault(c => !c.IsCollapsed);

            // Executing the paste command raises the consecutive paste count and undoing it lowers
            // the count, so repeated pastes step further out.
            CompositeCommand pasteCompositeCommand = new CompositeCommand("Paste Items", x => ++this.consequitivePasteCount, x => --this.consequitivePasteCount);

            double xAdd = 0;
            double yAdd = 0;

            // Matching metadata ids mean the items come from this same diagram.
            bool copyFromPaste = this.graph.Metadata.Id == originId;

            var boundsToMerge = itemsEnum.GetEnclosingBounds();

            // NaN or infinite bounds are replaced by a default Rect, so the offset arithmetic
            // below stays finite.
            if (Utils.IsNanOrInfinity(boundsToMerge.X)
                || Utils.IsNanOrInfinity(boundsToMerge.Y))
            {
                boundsToMerge = new Rect();
            }

            if (!usePosition)
            {
                // A same-diagram paste shifts items by one snap step per consecutive paste. A
                // foreign paste moves the bounds' top-left corner to the viewport origin plus one
                // snap step. For example, with viewport (100,50), snap 10 and bounds at (300,300),
                // the offset is (-190,-240), so the items land at (110,60).
                xAdd = (!copyFromPaste ? this.graph.Viewport.X + this.graph.SnapX - boundsToMerge.X : this.graph.SnapX * this.consequitivePasteCount);
                yAdd = (!copyFromPaste ? this.graph.Viewport.Y + this.graph.SnapY - boundsToMerge.Y : this.graph.SnapY * this.consequitivePasteCount);
            }
            else
            {
                // With a target position and bounds at the origin, the position itself is the
                // offset. Otherwise the offset is position minus bounds, which has the same
                // sign as the viewport case above.
                xAdd = Math.Abs(boundsToMerge.X) <= 0.000001 ? position.X : position.X - boundsToMerge.X;
                yAdd = Math.Abs(boundsToMerge.Y) <= 0.000001 ? position.Y : position.Y - boundsToMerge.Y;

                // A non-empty size overrides the offset above: it becomes the position minus half
                // the size. For example, position (200,100) with size 40x20 gives an offset of
                // (180,90).
                if (!size.IsEmpty)
                {
                    xAdd = position.X - size.Width / 2;
                    yAdd = position.Y - size.Height / 2;
                }
            }

            Point addPoint = new Point(xAdd, yAdd);
            List<IContainerShape> nestedContainers = new List<IContainerShape>();

            foreach (IDiagramItem item in itemsEnum)
            {
                IConnection connection = item as IConnection;
                // Only free ends are shifted, since an end attached to a shape is not moved here.
                // A Bezier connection shifts its first two connection points and expects at least
                // two. Other types shift every intermediate point. The geometry is then recomputed
                // and the add command queued.
                if (connection != null)
                {
                    if (connection.Source == null)
                    {
                        connection.StartPoint = connection.StartPoint.Add(addPoint);
                    }

                    if (connection.Target == null)
                    {
                        connection.EndPoint = connection.EndPoint.Add(addPoint);
                    }

                    if (connection.ConnectionType == ConnectionType.Bezier)
                    {
                        connection.ConnectionPoints[0] = connection.ConnectionPoints[0].Add(addPoint);
                        connection.ConnectionPoints[1] = connection.ConnectionPoints[1].Add(addPoint);
                    }

                    if (connection.ConnectionType != ConnectionType.Bezier &&
                        connection.ConnectionPoints.Any())
                    {
                        for (int i = 0; i < connection.ConnectionPoints.Count; i++)
                        {
                            connection.ConnectionPoints[i] = connection.ConnectionPoints[i].Add(new Point(xAdd, yAdd));
                        }
                    }

                    connection.Update(false);
                    pasteCompositeCommand.AddCommand(this.CreateUndoableAddCommand(connection));
                }
                else
                {
                    var container = item as IContainerShape;
                    if (container != null)
                    {
                        // Containers are held back until all other shapes are merged, and are
                        // processed in the loop below.
                        nestedContainers.Add(container);
                    }
                    else
                    {
                        this.MergeShape(item as IShape, pasteCompositeCommand, usePosition, selectedContainer, addPoint);
                    }
                }
            }

            // Each pasted container is merged, and then its children that are also being pasted
            // are handled. With no target container selected, a command re-adds each child to the
            // container, guarded against duplicates. With a target selected, the child is removed
            // from the pasted container at once.
            foreach (IContainerShape container in nestedContainers)
            {
                this.MergeShape(container, pasteCompositeCommand, usePosition, selectedContainer, addPoint);
                if (container != null)
                {
                    var containerElte = container;
                    foreach (var childItem in container.ChildrenItems.Where(c => itemsEnum.Contains(c)).ToList())
                    {
                        var childElt = this.GetItemFromContainer(childItem) ?? childItem;
                        if (selectedContainer == null)
                        {
                            UndoableDelegateCommand command = new UndoableDelegateCommand(
                                "Drop Into Container",
                                c => { if (!containerElte.Items.Contains(childElt)) containerElte.AddItem(childElt); },
                                c => containerElte.RemoveItem(childElt));

                            pasteCompositeCommand.AddCommand(command);
                        }
                        else
                        {
                            container.RemoveItem(childElt);
                        }
                    }
                }
            }

            // All queued adds run as one undo step. When nothing was queued, no command runs and
            // the paste count does not change.
            if (pasteCompositeCommand.Commands.Any())
            {
                this.Services.UndoRedoService.ExecuteCommand(pasteCompositeCommand, null);
            }

            // For each distinct parent group, the walk climbs to the outermost group. Every group
            // passed on the way is deselected and only the outermost one is selected.
            var rootGroups = itemsEnum.Select(c => c.ParentGroup);

            foreach (var group in rootGroups.Distinct())
            {
                if (group != null)
                {
                    var temp = group;
                    while (temp.ParentGroup != null)
                    {
                        temp.IsSelected = false;
                        temp = temp.ParentGroup;
                    }

                    temp.IsSelected = true;
                }
            }

            // The pasted items replace the current selection.
            this.Services.SelectionService.SelectItems(items, false);
            return items;
        }

        #endregion

        /// <summary>
        /// Returns the isolated store scoped to the current user and this assembly.
        /// </summary>
        internal static IsolatedStorageFile GetIsolatedStoreOverride()
        {
            return IsolatedStorageFile.GetUserStoreForAssembly();
        }

        #region Implementations of IControllerService

        /// <summary>
        /// Creates a connection without adding it to the diagram. With no graph source, a container
        /// is generated directly. With an observable source, the link is created in the source
        /// first and a container is generated for it. Any other bound source yields null. Events
        /// are attached to the result, so its property changes reach this controller.
        /// </summary>
        IConnection IControllerService.CreateConnection(IShape source, IShape target)
        {
            IConnection connection = null;

            if (this.graph.GraphSource == null)
            {
                connection = this.containerGenerator.GenerateConnectionContainer(source, target) as IConnection;
            }
            else if (this.ObservableGraphSource != null)
            {
                ILink graphConnection = this.CreateConnectionInGraphSource(source, target);
                connection = this.containerGenerator.GenerateContainer(graphConnection) as IConnection;
            }

            if (connection != null)
            {
                this.AttachConnectionEvents(connection);
            }

            return connection;
        }

        /// <summary>
        /// Returns a command that publishes ConnectionAdding when executed and ConnectionRemoved
        /// when undone, both with the same event arguments.
        /// </summary>
        ICommand IControllerService.BeginConnectionCreation(IConnection connection)
        {
            var eventArgs = new GenericEventArgs<IConnection>(connection, null);
            return new UndoableDelegateCommand(
                "Add Connection",
                o => this.graph.PublishDiagramEvent(DiagramEvent.ConnectionAdding, eventArgs),
                o => this.graph.PublishDiagramEvent(DiagramEvent.ConnectionRemoved, eventArgs));
        }

        ICommand IControllerService.CompleteConnectionCreation(IConnection connection)
        {
            return this.CreateUndoableAddCommand(connection);
        }

        /// <summary>
        /// Creates a connection with no source or target shape and sets its free endpoints.
        /// </summary>
        IConnection IControllerService.CreateConnection(Point startPoint, Point endPoint)
        {
            IConnection connection = ((IControllerService)this).CreateConnection(null, null);
            if (connection != null)
            {
                connection.StartPoint = startPoint;
                connection.EndPoint = endPoint;
            }

            return connection;
        }

        /// <summary>
        /// In unbound mode the generated text shape is run through GenerateContainer. With an
        /// observable source, a model node is created for it and mapped to the shape. The shape is
        /// not added to the diagram here.
        /// </summary>
        ITextShape IControllerService.CreateTextShape()
        {
            ITextShape shape = this.containerGenerator.GenerateTextShapeContainer() as ITextShape;
            if (this.graph.GraphSource == null)
            {
                shape = this.containerGenerator.GenerateContainer(shape) as ITextShape;
            }
            else if (this.ObservableGraphSource != null)
            {
                object node = this.CreateShapeInGraphSource(shape);
                this.containerGenerator.MapItemToContainer(node, shape);
            }

            return shape;
        }

        /// <summary>
        /// The add command is passed back through the ref parameter rather than executed, so the
        /// caller decides when the shape enters the diagram. Unbound mode generates a geometry
        /// shape container, and observable mode a general shape container.
        /// </summary>
        IGeometryShape IControllerService.CreateGeometryShape(ref ICommand command)
        {
            CompositeCommand cmd = new CompositeCommand("Add Shape");

            IGeometryShape shape = null;

            if (this.graph.GraphSource == null)
            {
                shape = this.containerGenerator.GenerateGeometryShapeContainer() as IGeometryShape;
            }

            if (this.ObservableGraphSource != null)
            {
                shape = this.containerGenerator.GenerateShapeContainer() as IGeometryShape;
            }

            cmd.AddCommand(this.CreateUndoableAddCommand(shape));
            command = cmd;

            return shape;
        }

        ICommand IControllerService.BeginShapeCreation(IShape shape)
        {
            var eventArgs = new GenericEventArgs<IShape>(shape, null);
            return new UndoableDelegateCommand(
                "Add Shape",
                o => this.graph.PublishDiagramEvent(DiagramEvent.ShapeAdding, eventArgs),
                o => this.graph.PublishDiagramEvent(DiagramEvent.ShapeRemoved, eventArgs));
        }

        /// <summary>
        /// Adding a finished shape is just the ordinary undoable add for the current storage mode.
        /// </summary>
        ICommand IControllerService.CompleteShapeCreation(IShape shape)
        {
            return this.CreateUndoableAddCommand(shape);
        }

        #endregion
        
        /// <summary>
        /// Null both when no graph source is bound and when the bound source does not implement
        /// IObservableGraphSource.
        /// </summary>
        private IObservableGraphSource ObservableGraphSource
        {
            get { return this.graph.GraphSource as IObservableGraphSource; }
        }

        /// <summary>
        /// Shifts a non-Bezier connection's intermediate points in place by amount and recomputes
        /// it. Bezier connections and connections without points are left unchanged. Either way the
        /// returned list contains all of the connection's points.
        /// </summary>
        private static IList<Point> OffsetIntermediatePoints(IConnection connection, Point amount)
        {
            if (connection.ConnectionType != ConnectionType.Bezier &&
                connection.ConnectionPoints.Any())
            {
                for (var index = 0; index < connection.ConnectionPoints.Count; index++)
                {
                    connection.ConnectionPoints[index] = new Point(connection.ConnectionPoints[index].X + amount.X,
                                                                   connection.ConnectionPoints[index].Y + amount.Y);
                }

                connection.Update(false);
            }

            return ConnectionUtilities.AllPoints(connection);
        }

        #region Methods

        #region Misc

        /// <summary>
        /// Keeps the offset between a shape's Position and its ActualBounds. For example, with
        /// Position.X 10, ActualBounds.X 12 and an aligned X of 50, the new X is 48, so the bounds
        /// land on 50.
        /// </summary>
        private static Point CalculateNewPosition(IShape shape, Point oldPosition, Point alignedPosition)
        {
            var x = alignedPosition.X - shape.ActualBounds.X + oldPosition.X;
            var y = alignedPosition.Y - shape.ActualBounds.Y + oldPosition.Y;

            return new Point(x, y);
        }

        /// <summary>
        /// The target position is computed from the shape's current position, while oldPosition is
        /// only recorded as the undo origin. A container's children that are in the alignment set
        /// are aligned recursively inside the container's content bounds, moved by the container's
        /// own offset. Each child's undo origin is its current position plus that offset.
        /// </summary>
        private void AlignShape(IShape shape, Point oldPosition, Point alignedPosition, Alignment alignment)
        {
            Point currentPosition = shape.Position;
            Point newPosition = CalculateNewPosition(shape, currentPosition, alignedPosition);

            MoveItemCommand alignCommand = new MoveItemCommand("Move Item", shape, oldPosition, newPosition);
            this.alignCommand.AddCommand(alignCommand);

            IContainerShape container = shape as IContainerShape;
            if (container != null)
            {
                Point newOffset = new Point(
                    newPosition.X - container.Position.X,
                    newPosition.Y - container.Position.Y);

                Rect alignBounds = container.ContentBounds.OffsetRect(newOffset.X, newOffset.Y);

                var childrenItems = container.ChildrenItems.OfType<IShape>();
                foreach (IShape childShape in childrenItems)
                {
                    if (this.allShapesForAlignment.Contains(childShape))
                    {
                        Point childShapeOldPosition = childShape.Position.Add(newOffset);
                        this.AlignShape(childShape, childShapeOldPosition, AlignmentService.Align(childShape.ActualBounds, alignment, alignBounds), alignment);
                    }
                }
            }
        }

        /// <summary>
        /// Queues the shape's add command. A top-level shape pasted without an explicit position
        /// into a selected container also gets a queued add-to-container command. Top-level shapes
        /// are shifted right away, before any command runs; shapes that have a parent container are
        /// not shifted here.
        /// </summary>
        private void MergeShape(IShape shape, CompositeCommand pasteCompositeCommand, bool usePosition, IContainerShape selectedContainer, Point addPosition)
        {
            if (shape != null)
            {
                pasteCompositeCommand.AddCommand(this.CreateUndoableAddCommand(shape));
                if (!usePosition && selectedContainer != null && shape.ParentContainer == null)
                {
                    var element = this.GetItemFromContainer(shape) ?? shape;
                    pasteCompositeCommand.AddCommand(CreateUndoableAddToContainerCommand(selectedContainer, element));
                }

                if (shape.ParentContainer == null)
                {
                    shape.Position = shape.Position.Add(addPosition);
                }
            }
        }

        /// <summary>
        /// In undoable mode, a bound source that is not observable makes the call return without
        /// deleting anything. Otherwise containers are queued first, then the other shapes, then
        /// connections, all in one composite titled for Cut or Delete. The direct path removes
        /// shapes and then connections using the non-undoable defaults.
        /// </summary>
        private void DeleteItemsInternal(IEnumerable<IDiagramItem> itemsToDelete, bool isUndoable, bool isCut)
        {
            if (isUndoable)
            {
                if (this.graph.GraphSource != null && this.ObservableGraphSource == null)
                {
                    return;
                }

                string title;
                if (!isCut)
                {
                    title = "Delete Items";
                }
                else
                {
                    title = "Cut Items";
                }

                CompositeCommand removeCommand = new CompositeCommand(title);

                var containers = itemsToDelete.OfType<IContainerShape>();
                var nonContainers = itemsToDelete.OfType<IShape>().Except(containers);
                var connections = itemsToDelete.OfType<IConnection>();

                foreach (ICommand command in containers
                    .ToList()
                    .Select(c => this.CreateUndoableRemoveCommand(c)))
                {
                    removeCommand.AddCommand(command);
                }

                foreach (ICommand command in nonContainers
                    .ToList()
                    .Select(s => this.CreateUndoableRemoveCommand(s)))
                {
                    removeCommand.AddCommand(command);
                }

                foreach (IConnection c in connections.ToList())
                {
                    IConnection con = c;
                    removeCommand.AddCommand(this.CreateUndoableRemoveCommand(con));
                }

                this.Services.UndoRedoService.ExecuteCommand(removeCommand, null);
            }
            else
            {
                foreach (IShape shape in itemsToDelete.OfType<IShape>().ToList())
                {
                    this.RemoveShape(shape);
                }

                foreach (IConnection connection in itemsToDelete.OfType<IConnection>().ToList())
                {
                    this.RemoveConnection(connection);
                }
            }
        }

        #endregion

        /// <summary>
        /// Passes NaN as the adorner angle and refits the adorner to the current selection bounds,
        /// computed with the graph's virtualization setting.
        /// </summary>
        void RefreshManipulationAdorner()
        {
            this.Services.AdornerService.UpdateAdornerAngle(Double.NaN);
            this.Services.AdornerService.UpdateAdornerBounds(this.Services.SelectionService.GetSelectionBounds(this.graph.IsVirtualizing, false));
        }

        /// <summary>
        /// Does nothing when selection is disabled or the diagram is empty. Items are ordered by
        /// their Y position for cycling, and holding Shift adds the next item to the selection
        /// instead of replacing it.
        /// </summary>
        void PerformTabSelection()
        {
            if (this.graph.SelectionMode == SelectionMode.None ||
                (this.graph.Shapes.Count == 0 && this.graph.Connections.Count == 0))
            {
                return;
            }

            var diagramItems = IGraphExtensions.DiagramItems(graph).OrderBy(s => s.Position.Y).ToList();
            bool addToExistingSelection = (System.Windows.Forms.Control.ModifierKeys & Keys.Shift) != 0;
            this.Services.SelectionService.SelectNextItem(diagramItems, addToExistingSelection);
        }

        #endregion
        #region Undo/redo methods

        void ExecuteUndoableCommand(ICommand command)
        {
            this.Services.UndoRedoService.ExecuteCommand(command, null);
        }

        #endregion
        #region Attach/Detach items

        /// <summary>
        /// Connections raise property changes, edit-point activation and group changes to this
        /// controller and the group service. DetachConnectionEvents must remove exactly these same
        /// handlers.
        /// </summary>
        void AttachConnectionEvents(IConnection connection)
        {
            connection.PropertyChanged += this.OnConnectionPropertyChanged;
            connection.ManipulationPointActivated += this.OnConnectionManipulationPointActivated;
            connection.ParentGroupChanged += Services.GroupService.OnItemParentGroupChanged;
        }

        #region Methods

        void AttachShapeEvents(IDiagramItem shape)
        {
            shape.PropertyChanged += this.OnShapePropertyChanged;
            shape.ParentGroupChanged += Services.GroupService.OnItemParentGroupChanged;
        }

        #endregion

        void DetachConnectionEvents(IConnection connection)
        {
            connection.PropertyChanged -= this.OnConnectionPropertyChanged;
            connection.ManipulationPointActivated -= this.OnConnectionManipulationPointActivated;
            connection.ParentGroupChanged -= Services.GroupService.OnItemParentGroupChanged;
        }

        void DetachShapeEvents(IDiagramItem shape)
        {
            shape.PropertyChanged -= this.OnShapePropertyChanged;
            shape.ParentGroupChanged -= Services.GroupService.OnItemParentGroupChanged;
        }

        /// <summary>
        /// Recomputes every connection attached to the shape. During a gesture, selected
        /// connections are skipped, and the rest are updated with the gesture flag. Returns true
        /// when any attached connection is selected.
        /// </summary>
        bool UpdateConnectionsAndCheckForSelection(IShape shape)
        {
            bool isConnectionSelected = false;
            foreach (IConnection connection in this.graph.GetConnectionsForShape(shape))
            {
                if (!this.IsServiceManipulating || !connection.IsSelected)
                {
                    connection.Update(this.IsServiceManipulating);
                }

                isConnectionSelected |= connection.IsSelected;
            }

            return isConnectionSelected;
        }

        #endregion
        #region Name resolution based methods

        /// <summary>
        /// Keeps a bound model link in step with its container: the link's Source or Target is set
        /// to the model item behind the connection's new endpoint shape. Other property names are
        /// ignored.
        /// </summary>
        void UpdateConnectionModels(IConnection connection, string propertyName)
        {
            if (propertyName == "Source")
            {
                ILink graphConnection = this.containerGenerator.ItemFromContainer(connection) as ILink;
                if (graphConnection != null)
                {
                    graphConnection.Source = this.containerGenerator.ItemFromContainer(connection.Source);
                }
            }
            else if (propertyName == "Target")
            {
                ILink graphConnection = this.containerGenerator.ItemFromContainer(connection) as ILink;
                if (graphConnection != null)
                {
                    graphConnection.Target = this.containerGenerator.ItemFromContainer(connection.Target);
                }
            }
        }

        #endregion
        #region Model-related callbacks

        /// <summary>
        /// Does nothing while the controller itself is changing items. Otherwise an ItemsChanging
        /// handler can cancel the add, and if it does not, a container is generated and added as a
        /// shape or a connection.
        /// </summary>
        void AddItem(object model, bool isUndoable = false)
        {
            if (!this.itemsInternallyChanging)
            {
                bool isItemsChanging = this.RaiseItemsChangingEvent(NotifyCollectionChangedAction.Add, model.Yield(), null);
                if (isItemsChanging)
                {
                    return;
                }
                object container = this.containerGenerator.GenerateContainer(model);
                var shape = container as IShape;
                if (shape != null)
                {
                    this.AddShape(shape, isUndoable);
                }

                var connection = container as IConnection;
                if (connection != null)
                {
                    this.AddConnection(connection, isUndoable);
                }
            }
        }

        /// <summary>
        /// Unlike AddItem, this raises ItemsChanging even during internal changes, and a cancel
        /// leaves the mapping intact. During internal changes the container itself is not removed,
        /// but the model's mapping is always dropped.
        /// </summary>
        void RemoveItem(object model, bool isUndoable = false)
        {
            bool isItemsChanging = this.RaiseItemsChangingEvent(NotifyCollectionChangedAction.Remove, null, model.Yield());
            if (isItemsChanging)
            {
                return;
            }
            IDiagramItem diagramItem = this.containerGenerator.ContainerFromItem(model) as IDiagramItem;
            if (!this.itemsInternallyChanging)
            {
                var shape = diagramItem as IShape;
                if (shape != null)
                {
                    this.RemoveShape(shape, isUndoable);
                }

                var connection = diagramItem as IConnection;
                if (connection != null)
                {
                    this.RemoveConnection(connection, isUndoable);
                }
            }

            this.containerGenerator.RemoveItem(model);
        }

        #endregion

        #region Shape-specific logic

        /// <summary>
        /// Adds a shape to the Shapes collection of the graph. 
        /// </summary>
        void AddShapeInternal(IShape shape)
        {
            // Detaching before attaching keeps the handlers subscribed exactly once, even if the
            // shape was attached earlier, because removing a handler that is not subscribed does
            // nothing. The segmentation mapping happens before ShapeAdded is published.
            this.DetachShapeEvents(shape);
            this.AttachShapeEvents(shape);
            this.AddDiagramItemInternal(shape);

            this.Services.SegmentationService.MapShape(shape);
            this.graph.PublishDiagramEvent(DiagramEvent.ShapeAdded,
                new GenericEventArgs<IShape>(shape));
            this.graph.RaiseItemsChangedEvent(NotifyCollectionChangedAction.Add, shape.Yield());
        }

        /// <summary>
        /// Removes a shape from the Shapes collection of the graph.  
        /// </summary>
        void RemoveShapeInternal(IShape shape, bool isItemsCollectionChanged = false)
        {
            // Handlers are removed first, so the property changes caused by the removal no longer
            // reach this controller.
            this.DetachShapeEvents(shape);

            this.Services.SegmentationService.UnmapShape(shape);
            this.RemoveDiagramItemInternal(shape, isItemsCollectionChanged);
            this.graph.PublishDiagramEvent(DiagramEvent.ShapeRemoved, new GenericEventArgs<IShape>(shape));

            this.graph.RaiseItemsChangedEvent(NotifyCollectionChangedAction.Remove, shape.Yield());
        }

        void AddConnectionInternal(IConnection connection)
        {
            this.DetachConnectionEvents(connection);
            this.AttachConnectionEvents(connection);
            this.AddDiagramItemInternal(connection);

            GenericEventArgs<IConnection> args = new GenericEventArgs<IConnection>(connection);
            this.graph.PublishDiagramEvent(DiagramEvent.ConnectionAdded, args);
            this.graph.RaiseItemsChangedEvent(NotifyCollectionChangedAction.Add, connection.Yield());
        }

        void RemoveConnectionInternal(IConnection connection, bool isItemsCollectionChanged = false)
        {
            this.DetachConnectionEvents(connection);
            this.RemoveDiagramItemInternal(connection, isItemsCollectionChanged);

            this.graph.PublishDiagramEvent(DiagramEvent.ConnectionRemoved, new GenericEventArgs<IConnection>(connection));
            this.graph.RaiseItemsChangedEvent(NotifyCollectionChangedAction.Remove, connection.Yield());
        }

        #endregion
        #region General logic

        /// <summary>
        /// Looks up the element for the item and generates a container once if none exists. The
        /// element is added to graph.Items only when it is not already there, and the internal flag
        /// keeps AddItem from handling that addition again.
        /// </summary>
        void AddDiagramItemInternal(IDiagramItem diagramItem)
        {
            RadElement containerElement = this.GetItemFromContainer(diagramItem) as RadElement;
            if (containerElement == null)
            {
                this.containerGenerator.GenerateContainer(diagramItem);
                containerElement = this.GetItemFromContainer(diagramItem) as RadElement;
            }

            if (containerElement != null)
            {
                try
                {
                    this.itemsInternallyChanging = true;
                    if (!this.graph.Items.Contains(containerElement))
                    {
                        this.graph.Items.Add(containerElement);
                    }
                }
                finally
                {
                    this.itemsInternallyChanging = false;
                }
            }
        }

        /// <summary>
        /// Deselects the item before removing it. Unless the whole collection is resetting, the
        /// model is removed from the observable source as a link or a node, or from graph.Items
        /// when unbound; it is removed only if graph.Items contains it. Afterwards the item leaves
        /// its parent container and its mapping is dropped.
        /// </summary>
        void RemoveDiagramItemInternal(IDiagramItem container, bool isItemsCollectionChanged)
        {
            object model = this.GetItemFromContainer(container);

            if (container.IsSelected)
            {
                this.Services.SelectionService.DeselectItem(container);
            }

            if (!isItemsCollectionChanged && model != null)
            {
                try
                {
                    this.itemsInternallyChanging = true;
                    if (this.graph.Items.Contains(model))
                    {
                        if (this.graph.GraphSource != null)
                        {
                            var source = this.graph.GraphSource as IObservableGraphSource;
                            if (source != null)
                            {
                                var graphConnection = model as ILink;
                                if (graphConnection != null)
                                {
                                    source.RemoveLink(graphConnection);
                                }
                                else
                                {
                                    source.RemoveNode(model);
                                }
                            }
                        }
                        else
                        {
                            this.graph.Items.Remove(model as RadElement);
                        }
                    }
                }
                finally
                {
                    this.itemsInternallyChanging = false;
                }
            }

            if (container.ParentContainer != null)
            {
                container.ParentContainer.RemoveItem(model);
            }

            if (model != null)
            {
                this.containerGenerator.RemoveItem(model);
            }
        }

        IDiagramItem GetContainerFromItem(object item)
        {
            return item != null ? this.containerGenerator.ContainerFromItem(item) as IDiagramItem : null;
        }

        object GetItemFromContainer(IDiagramItem container)
        {
            return container == null ? null : this.containerGenerator.ItemFromContainer(container);
        }

        /// <summary>
        /// A true result from the graph means a handler cancelled the change.
        /// </summary>
        bool RaiseItemsChangingEvent(NotifyCollectionChangedAction action, IEnumerable newItems, IEnumerable oldItems)
        {
            bool cancel = false;
            cancel = this.graph.RaiseItemsChangingEvent(action, newItems, oldItems);
            return cancel;
        }

        #endregion

        /// <summary>
        /// At least one endpoint is required. Unbound mode generates the container and adds it as
        /// requested. In observable mode the link is created and its addition always runs through
        /// the undo-redo service. The returned container is whatever the generator maps to that
        /// link.
        /// </summary>
        public IConnection CreateConnection(IShape source, IShape target, bool isUndoable)
        {
            if (source == null && target == null)
            {
                throw new ArgumentException("SourceAndTargetNull", "source");
            }
            IConnection connection = null;
            if (this.graph.GraphSource == null)
            {
                connection = this.containerGenerator.GenerateConnectionContainer(source, target) as IConnection;
                this.AddConnection(connection, isUndoable);
            }
            else if (this.ObservableGraphSource != null)
            {
                ILink graphConnection = this.CreateConnectionInGraphSource(source, target);
                this.ExecuteUndoableCommand(new UndoableDelegateCommand(
                    "Add Connection",
                    c => this.ObservableGraphSource.AddLink(graphConnection),
                    c => this.ObservableGraphSource.RemoveLink(graphConnection)));

                connection = this.containerGenerator.ContainerFromItem(graphConnection) as IConnection;
            }

            return connection;
        }

        public ILink CreateConnectionInGraphSource(IShape source, IShape target)
        {
            object sourceItem = this.containerGenerator.ItemFromContainer(source);
            object targetItem = this.containerGenerator.ItemFromContainer(target);
            ILink graphConnection = this.ObservableGraphSource.CreateLink(sourceItem, targetItem);
            return graphConnection;
        }

        public object CreateShapeInGraphSource(IShape shape)
        {
            return this.ObservableGraphSource.CreateNode(shape);
        }

        /// <summary>
        /// Adds the item to the container, at the given position when one is supplied, and removes
        /// it on undo.
        /// </summary>
        static ICommand CreateUndoableAddToContainerCommand(IContainerShape container, object item, Point? position = null)
        {
            UndoableDelegateCommand command = null;
            command = new UndoableDelegateCommand(
                "Container Add",
                x => container.AddItem(item, position),
                x => container.RemoveItem(item));

            return command;
        }

        /// <summary>
        /// Unbound mode adds the connection directly on execute and removes it without undo
        /// tracking on undo. Observable mode first makes sure a model link exists and is mapped to
        /// the connection; execute then adds the link unless graph.Items already holds it, and undo
        /// removes the link. A bound source that is not observable yields null.
        /// </summary>
        ICommand CreateUndoableAddCommand(IConnection connection)
        {
            UndoableDelegateCommand command = null;

            if (this.graph.GraphSource == null)
            {
                command = new UndoableDelegateCommand("Add Connection", c => this.AddConnectionInternal(connection), c => this.RemoveConnection(connection, false));
            }
            else if (this.ObservableGraphSource != null)
            {
                ILink graphConnection = this.containerGenerator.ItemFromContainer(connection) as ILink;
                if (graphConnection == null)
                {
                    graphConnection = this.CreateConnectionInGraphSource(connection.Source, connection.Target);
                    if (connection == null)
                    {
                        connection = this.containerGenerator.GenerateContainer(graphConnection) as IConnection;
                    }

                    this.containerGenerator.MapItemToContainer(graphConnection, connection);
                }

                command = new UndoableDelegateCommand(
                    "Add Connection",
                    c =>
                    {
                        if (!this.graph.Items.Contains(graphConnection as RadItem))
                        {
                            this.ObservableGraphSource.AddLink(graphConnection);
                        }
                    },
                    c => this.ObservableGraphSource.RemoveLink(graphConnection));
            }

            return command;
        }

        /// <summary>
        /// Same scheme for shapes. Observable mode creates and maps a model node when none exists,
        /// adds it only when graph.Items does not already contain it, and removes it on undo. A
        /// bound source that is not observable yields null.
        /// </summary>
        ICommand CreateUndoableAddCommand(IShape shape)
        {
            UndoableDelegateCommand command = null;
            if (this.graph.GraphSource == null)
            {
                command = new UndoableDelegateCommand("Add Shape", c => this.AddShapeInternal(shape), c => this.RemoveShape(shape, false));
            }
            else if (this.ObservableGraphSource != null)
            {
                object node = this.containerGenerator.ItemFromContainer(shape);
                if (node == null)
                {
                    node = this.CreateShapeInGraphSource(shape);
                    this.containerGenerator.MapItemToContainer(node, shape);
                }

                command = new UndoableDelegateCommand(
                    "Add Shape",
                    c =>
                    {
                        if (!this.graph.Items.Contains(node))
                        {
                            this.ObservableGraphSource.AddNode(node);
                        }
                    },
                    c => this.ObservableGraphSource.RemoveNode(node));
            }

            return command;
        }

        /// <summary>
        /// Returns null for a bound source that is not observable. The composite runs in this
        /// order: an ItemsChanging notification, emptying the shape if it is a container, removal
        /// from its parent container, detaching outgoing and then incoming links while keeping
        /// their current end points, and finally the delete. The notification step has no undo
        /// action.
        /// </summary>
        ICommand CreateUndoableRemoveCommand(IShape shape)
        {
            if (this.graph.GraphSource != null && this.ObservableGraphSource == null)
            {
                return null;
            }

            CompositeCommand removeShapeCommand = new CompositeCommand("Remove Shapes");

            ICommand deleteCommand = null;
            ICommand collectionChangingCommand = null;
            if (this.graph.GraphSource == null)
            {
                deleteCommand = new UndoableDelegateCommand(
                    "Remove Shape", s => this.RemoveShapeInternal(shape), s => this.AddShapeInternal(shape));
                collectionChangingCommand = new UndoableDelegateCommand("ItemsChanging", s => this.RaiseItemsChangingEvent(NotifyCollectionChangedAction.Remove, null, shape.Yield()));
            }
            else if (this.ObservableGraphSource != null)
            {
                object node = this.containerGenerator.ItemFromContainer(shape);
                deleteCommand = new UndoableDelegateCommand("Remove Shape", s => this.ObservableGraphSource.RemoveNode(node), s =>
                {
                    if (!this.graph.Items.Contains(node))
                    {
                        this.ObservableGraphSource.AddNode(node);
                    }
                });
                collectionChangingCommand = new UndoableDelegateCommand("ItemsChanging", s => this.RaiseItemsChangingEvent(NotifyCollectionChangedAction.Remove, null, node.Yield()));
            }

            removeShapeCommand.AddCommand(collectionChangingCommand);

            IContainerShape container = shape as IContainerShape;
            if (container != null)
            {
                List<RadElement> items = container.Items.ToList();
                removeShapeCommand.AddCommand(
                    new UndoableDelegateCommand(
                        "Remove Item From Container",
                        o => container.RemoveItems(items),
                        o => container.AddItems(items.Except(container.Items))));
            }

            IContainerShape parentContainer = shape.ParentContainer;
            if (parentContainer != null)
            {
                object item = this.containerGenerator.ItemFromContainer(shape);
                removeShapeCommand.AddCommand(
                    new UndoableDelegateCommand(
                        "Remove Item From Container",
                        o => parentContainer.RemoveItem(item),
                        o => { if (!parentContainer.Items.Contains(item)) parentContainer.AddItem(item); }));
            }

            foreach (ChangeSourceCommand command in shape.OutgoingLinks.ToList().Select(connection => new ChangeSourceCommand(connection, null, connection.StartPoint)))
            {
                removeShapeCommand.AddCommand(command);
            }

            foreach (ChangeTargetCommand command in shape.IncomingLinks.ToList().Select(connection => new ChangeTargetCommand(connection, null, connection.EndPoint)))
            {
                removeShapeCommand.AddCommand(command);
            }

            removeShapeCommand.AddCommand(deleteCommand);
            return removeShapeCommand;
        }

        /// <summary>
        /// Same layout as the shape removal: an ItemsChanging notification, removal from the parent
        /// container, then the delete. In observable mode the delete removes the model link, and
        /// undo re-adds it only when graph.Items does not already hold it.
        /// </summary>
        ICommand CreateUndoableRemoveCommand(IConnection connection)
        {
            CompositeCommand removeConnectionCommand = new CompositeCommand("Remove Connections");

            ICommand deleteCommand = null;
            ICommand collectionChangingCommand = null;
            if (this.graph.GraphSource == null)
            {
                deleteCommand = new UndoableDelegateCommand(
                    "Remove Connection", s => this.RemoveConnectionInternal(connection), s => this.AddConnectionInternal(connection));

                collectionChangingCommand = new UndoableDelegateCommand("ItemsChanging", s => this.RaiseItemsChangingEvent(NotifyCollectionChangedAction.Remove, null, connection.Yield()));
            }
            else if (this.ObservableGraphSource != null)
            {
                ILink graphConnection = this.containerGenerator.ItemFromContainer(connection) as ILink;
                deleteCommand = new UndoableDelegateCommand("Remove Connection", s => this.ObservableGraphSource.RemoveLink(graphConnection), s =>
                {
                    if (!this.graph.Items.Contains(graphConnection as RadItem))
                    {
                        this.ObservableGraphSource.AddLink(graphConnection);
                    }
                });
                collectionChangingCommand = new UndoableDelegateCommand("ItemsChanging", s => this.RaiseItemsChangingEvent(NotifyCollectionChangedAction.Remove, null, graphConnection.Yield()));
            }

            removeConnectionCommand.AddCommand(collectionChangingCommand);

            IContainerShape parentContainer = connection.ParentContainer;
            if (parentContainer != null)
            {
                object item = this.containerGenerator.ItemFromContainer(connection);
                removeConnectionCommand.AddCommand(
                    new UndoableDelegateCommand(
                        "Remove Item From Container",
                        o => parentContainer.RemoveItem(item),
                        o => { if (!parentContainer.Items.Contains(item)) parentContainer.AddItem(item); }));
            }

            removeConnectionCommand.AddCommand(deleteCommand);

            return removeConnectionCommand;
        }
    }
}
