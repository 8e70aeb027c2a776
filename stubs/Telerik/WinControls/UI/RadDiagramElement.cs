// Part of the stand-in for the UI library's diagram: the members of the diagram element that its pieces use but do not hold (registration of its properties, construction of its parts, the graph operations and the routing of the graph's events).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Diagram.Bridge;
using Telerik.WinControls.Diagram.Input;

using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.UI.Diagrams.Primitives;
using Telerik.Windows.Diagrams.Core;
using Image = System.Drawing.Image;
using Point = Telerik.Windows.Diagrams.Core.Point;
using Rect = Telerik.Windows.Diagrams.Core.Rect;
using SelectionMode = Telerik.Windows.Diagrams.Core.SelectionMode;

namespace Telerik.WinControls.UI
{
    public partial class RadDiagramElement
    {
        private BackgroundGrid backgroundGrid;
        private BackgroundPageGrid backgroundPageGrid;
        private Rect selectionRectangle = Rect.Empty;

        static RadDiagramElement()
        {
            Type owner = typeof(RadDiagramElement);
            ConnectionBridgeProperty = Register("ConnectionBridge", typeof(BridgeType), BridgeType.None, OnBridgesPropertyChanged);
            RouteConnectionsProperty = Register("RouteConnections", typeof(bool), false, OnRoutingPropertyChanged);
            ConnectionRoundedCornersProperty = Register("ConnectionRoundedCorners", typeof(bool), false, OnCornerRoundingPropertyChanged);
            PositionProperty = Register("Position", typeof(Point), new Point(0, 0), OnPositionPropertyChanged, OnPositionPropertyCoerced);
            ZoomProperty = Register("Zoom", typeof(double), 1d, OnZoomPropertyChanged, OnZoomPropertyCoerced);
            RectSelectionModeProperty = Register("RectSelectionMode", typeof(RectSelectionMode), RectSelectionMode.Partial, null);
            GraphSourceProperty = Register("GraphSource", typeof(IGraphSource), null, OnGraphSourcePropertyChanged);
            DisplayMemberPathProperty = Register("DisplayMemberPath", typeof(string), null, null);
            ShapeTemplateProperty = Register("ShapeTemplate", typeof(DataTemplate), null, OnTemplateRelatedPropertyChanged);
            ShapeTemplateSelectorProperty = Register("ShapeTemplateSelector", typeof(DataTemplateSelector), null, OnTemplateRelatedPropertyChanged);
            ShapeEditTemplateProperty = Register("ShapeEditTemplate", typeof(DataTemplate), null, OnTemplateRelatedPropertyChanged);
            ShapeEditTemplateSelectorProperty = Register("ShapeEditTemplateSelector", typeof(DataTemplateSelector), null, OnTemplateRelatedPropertyChanged);
            ConnectionTemplateProperty = Register("ConnectionTemplate", typeof(DataTemplate), null, OnTemplateRelatedPropertyChanged);
            ConnectionTemplateSelectorProperty = Register("ConnectionTemplateSelector", typeof(DataTemplateSelector), null, OnTemplateRelatedPropertyChanged);
            ConnectionEditTemplateProperty = Register("ConnectionEditTemplate", typeof(DataTemplate), null, OnTemplateRelatedPropertyChanged);
            ConnectionEditTemplateSelectorProperty = Register("ConnectionEditTemplateSelector", typeof(DataTemplateSelector), null, OnTemplateRelatedPropertyChanged);
            ActiveToolProperty = Register("ActiveTool", typeof(MouseTool), MouseTool.PointerTool, OnActiveToolPropertyChanged);
            SnapXProperty = Register("SnapX", typeof(int), 20, null, CoerceSnapProperty);
            SnapYProperty = Register("SnapY", typeof(int), 20, null, CoerceSnapProperty);
            IsSnapToGridEnabledProperty = Register("IsSnapToGridEnabled", typeof(bool), true, null);
            IsSnapToItemsEnabledProperty = Register("IsSnapToItemsEnabled", typeof(bool), true, null);
            IsResizingEnabledProperty = Register("IsResizingEnabled", typeof(bool), true, IsResizingEnabledPropertyChanged);
            IsRotationEnabledProperty = Register("IsRotationEnabled", typeof(bool), true, IsRotationEnabledPropertyChanged);
            IsBackgroundSurfaceVisibleProperty = Register("IsBackgroundSurfaceVisible", typeof(bool), true, IsBackgroundSurfaceVisiblePropertyChanged);
            IsInformationAdornerVisibleProperty = Register("IsInformationAdornerVisible", typeof(bool), true, null);
            IsEditableProperty = Register("IsEditable", typeof(bool), true, null);
            IsDraggingEnabledProperty = Register("IsDraggingEnabled", typeof(bool), true, IsDraggingEnabledPropertyChanged);
            IsPanEnabledProperty = Register("IsPanEnabled", typeof(bool), true, null);
            IsZoomEnabledProperty = Register("IsZoomEnabled", typeof(bool), true, null);
            IsConnectorsManipulationEnabledProperty = Register("IsConnectorsManipulationEnabled", typeof(bool), true, IsConnectorsManipulationEnabledPropertyChanged);
            IsManipulationAdornerVisibleProperty = Register("IsManipulationAdornerVisible", typeof(bool), true, IsManipulationAdornerVisiblePropertyChanged);
            AllowDeleteProperty = Register("AllowDelete", typeof(bool), true, AllowDeletePropertyChanged);
            AllowCutProperty = Register("AllowCut", typeof(bool), true, AllowCutPropertyChanged);
            AllowCopyProperty = Register("AllowCopy", typeof(bool), true, AllowCopyPropertyChanged);
            AllowPasteProperty = Register("AllowPaste", typeof(bool), true, AllowPastePropertyChanged);
            SelectedIndexProperty = Register("SelectedIndex", typeof(int), -1, OnSelectedIndexChanged, CoerceSelectedIndex);
            SelectedItemProperty = Register("SelectedItem", typeof(object), null, OnSelectedItemPropertyChanged, CoerceSelectedItem);
            SelectionModeProperty = Register("SelectionMode", typeof(SelectionMode), SelectionMode.Multiple, null);
            SupportTouchGesturesProperty = Register("SupportTouchGestures", typeof(bool), false, null);
            AutoLayoutProperty = Register("AutoLayout", typeof(bool), false, null);
            ItemsProperty = Register("Items", typeof(DiagramItemCollection), null, null);
            ViewportProperty = Register("Viewport", typeof(Rect), Rect.Empty, OnViewportPropertyChanged);
            IsAdditionalContentVisibleProperty = Register("IsAdditionalContentVisible", typeof(bool), true, null);
            ShapeClickedEvent = new Telerik.WinControls.RoutedEvent("ShapeClicked");
            ShapeDoubleClickedEvent = new Telerik.WinControls.RoutedEvent("ShapeDoubleClicked");
            ConnectionClickedEvent = new Telerik.WinControls.RoutedEvent("ConnectionClicked");
            registeredCommands = CreateCommandBindings();
        }

        /// <summary>
        /// The commands the keys (and the ribbon bar) run: editing through the files' own handlers,
        /// the others through the element's operations on its selection.
        /// </summary>
        private static System.Collections.Generic.List<CommandBinding> CreateCommandBindings()
        {
            Func<object, RadDiagramElement> of = sender => sender as RadDiagramElement;
            CommandBinding Bind(Telerik.WinControls.Diagram.Input.ICommand command, Action<RadDiagramElement, object> run, Func<RadDiagramElement, bool> can)
            {
                return new CommandBinding(
                    command,
                    (sender, e) => { if (of(sender) != null) run(of(sender), e.Parameter); },
                    (sender, e) => e.CanExecute = of(sender) != null && can(of(sender)));
            }

            Func<RadDiagramElement, bool> anySelected = d => d.SelectionService.SelectedItemsCount > 0;
            return new System.Collections.Generic.List<CommandBinding>
            {
                new CommandBinding(DiagramCommands.BeginEdit, OnBeginEditExecuted, OnBeginEditCanExecute),
                new CommandBinding(DiagramCommands.CancelEdit, OnCancelEditExecuted, OnCancelEditCanExecute),
                Bind(DiagramCommands.CommitEdit, (d, p) => ((RadDiagramItem)d.SelectionService.SelectedItems.First()).IsInEditMode = false, d => true),
                new CommandBinding(DiagramCommands.Delete, (s, e) => of(s)?.OnDeleteCommandExecutedOverride(s, e), (s, e) => of(s)?.OnCanExecuteDeleteCommandOverride(s, e)),
                Bind(DiagramCommands.Undo, (d, p) => d.Undo(), d => d.UndoRedoService.CanUndo()),
                Bind(DiagramCommands.Redo, (d, p) => d.Redo(), d => d.UndoRedoService.CanRedo()),
                Bind(DiagramCommands.Copy, (d, p) => d.Copy(), anySelected),
                Bind(DiagramCommands.Cut, (d, p) => d.Cut(), anySelected),
                Bind(DiagramCommands.Paste, (d, p) => d.Paste(), d => true),
                Bind(DiagramCommands.SelectAll, (d, p) => d.SelectAll(), d => d.Items.Count > 0),
                Bind(DiagramCommands.Group, (d, p) => d.Group(null, true, d.SelectionService.SelectedItems.OfType<IGroupable>().ToArray()), d => d.SelectionService.SelectedItemsCount > 1),
                Bind(DiagramCommands.Ungroup, (d, p) => d.Ungroup(true, d.SelectionService.SelectedItems.OfType<IGroup>().ToArray()), d => d.SelectionService.SelectedItems.OfType<IGroup>().Any()),
                Bind(DiagramCommands.Duplicate, (d, p) => { d.Copy(); d.Paste(); }, anySelected),
                Bind(DiagramCommands.Nudge, (d, p) => d.controller.Nudge(NudgeAmount(p as string)), anySelected),
            };
        }

        /// <summary>"Left", "Up;Large" and so on: 1 pixel, or 10 with ";Large".</summary>
        private static Point NudgeAmount(string parameter)
        {
            string[] parts = (parameter ?? string.Empty).Split(';');
            double step = parts.Length > 1 && parts[1] == "Large" ? 10 : 1;
            switch (parts[0])
            {
                case "Left": return new Point(-step, 0);
                case "Right": return new Point(step, 0);
                case "Up": return new Point(0, -step);
                case "Down": return new Point(0, step);
                default: return new Point(0, 0);
            }
        }

        public RadDiagramElement()
        {
            this.shapes = new List<IShape>();
            this.connections = new List<IConnection>();
            this.selectedItems = new ObservableCollection<object>();
            this.finalRemovedItems = new List<object>();
            this.finalAddedItems = new List<object>();
            this.dataLayer = new DiagramDataLayer(this);
            this.items = new DiagramItemCollection();
            this.items.CollectionChanged += this.OnItemsCollectionChanged;
            this.containerGenerator = new GenericContainerGenerator<RadDiagramItem>(this);
            this.controller = new GraphController(this, this.containerGenerator);
            this.metadata = new DiagramMetadata(this);
            this.CreateParts();
            this.transformationService.TransformationStarted += this.OnPanAndZoomServiceTransformationStarted;
            this.transformationService.TransformationCompleted += this.OnPanAndZoomServiceTransformationCompleted;
            this.SelectionService.SelectionChanged += (s, e) => this.UpdateAdorners();
            this.InitializePanAndZoomTransformation();
            this.ResolveScrollbars();
        }

        public event EventHandler SelectionRectangleChanged;

        public BackgroundGrid BackgroundGrid
        {
            get { return this.backgroundGrid; }
        }

        public BackgroundPageGrid BackgroundPageGrid
        {
            get { return this.backgroundPageGrid; }
        }

        public DiagramSurface ItemsHost
        {
            get { return this.itemsHost; }
        }

        public DiagramInputBehavior InputBehavior
        {
            get { return this.inputBehavior; }
        }

        public bool IsSettingsPaneEnabled
        {
            get { return this.isSettingsPanelEnabled; }
            set
            {
                this.isSettingsPanelEnabled = value;
                this.UpdateAdorners();
            }
        }

        /// <summary>
        /// The floating pane that edits the selection; made on its first showing (see ShowSettingsPane).
        /// </summary>
        public RadDiagramSettingsPane SettingsPane
        {
            get { return this.settingsPane; }
            set { this.settingsPane = value; }
        }

        /// <summary>
        /// Shows the settings pane just right of the "..." button beside the selection; does nothing
        /// when the pane is not enabled.
        /// </summary>
        public void ShowSettingsPane()
        {
            if (!this.IsSettingsPaneEnabled)
            {
                return;
            }

            if (this.settingsPane == null)
            {
                this.settingsPane = new RadDiagramSettingsPane();
            }

            // Lay the "..." button out beside the current selection first.
            this.UpdateAdorners();
            this.UpdateLayout();
            var bounds = this.additionalContent.ControlBoundingRectangle;
            this.settingsPane.Show(new System.Drawing.Point(bounds.Right + 5, bounds.Top + bounds.Height / 2), this);
        }

        public double ItemsSurfaceActualWidth
        {
            get { return this.scrollPanel == null ? 0 : this.scrollPanel.ActualWidth; }
        }

        public double ItemsSurfaceActualHeight
        {
            get { return this.scrollPanel == null ? 0 : this.scrollPanel.ActualHeight; }
        }

        public Point ItemsSurfaceCenter
        {
            get { return new Point(this.ItemsSurfaceActualWidth / 2, this.ItemsSurfaceActualHeight / 2); }
        }

        /// <summary>
        /// The rectangle the rectangle selection tool is drawing, or empty.
        /// </summary>
        public Rect SelectionRectangle
        {
            get
            {
                return this.selectionRectangle;
            }

            set
            {
                this.selectionRectangle = value;
                this.UpdateRectSelection(value);
                if (this.SelectionRectangleChanged != null)
                {
                    this.SelectionRectangleChanged(this, EventArgs.Empty);
                }
            }
        }

        Cursor IGraphInternal.Cursor
        {
            get
            {
                return this.ElementTree != null && this.ElementTree.Control != null ? this.ElementTree.Control.Cursor : Cursors.Default;
            }

            set
            {
                if (this.ElementTree != null && this.ElementTree.Control != null && value != null)
                {
                    this.ElementTree.Control.Cursor = value;
                }
            }
        }

        internal GraphController Controller
        {
            get { return this.controller; }
        }

        internal IGraphServiceLocator Services
        {
            get { return this.controller.ServiceLocator; }
        }

        protected ISelectionService<IDiagramItem> SelectionService
        {
            get { return this.Services.SelectionService; }
        }

        protected IGroupService GroupService
        {
            get { return this.Services.GroupService; }
        }

        protected IAdornerService AdornerService
        {
            get { return this.Services.AdornerService; }
        }

        protected IVirtualizationService VirtualizationService
        {
            get { return this.Services.VirtualizationService; }
        }

        protected IObservableGraphSource ObservableGraphSource
        {
            get { return this.GraphSource as IObservableGraphSource; }
        }

        public IShape AddShape(IShape shape, Point? position = null, bool isUndoable = false)
        {
            if (position.HasValue)
            {
                shape.Position = position.Value;
            }

            this.controller.AddShape(shape, isUndoable);
            return shape;
        }

        public IShape AddShape(object content, Telerik.Windows.Diagrams.Core.Geometry geometry = null, Point? dropPosition = null, bool isUndoable = false)
        {
            var existing = content as IShape;
            if (existing != null)
            {
                return this.AddShape(existing, dropPosition, isUndoable);
            }

            IShape shape = (IShape)this.GetShapeContainerForItemOverride(content);
            shape.Content = content;
            var geometryShape = shape as IGeometryShape;
            if (geometry != null && geometryShape != null)
            {
                geometryShape.Geometry = geometry;
            }

            return this.AddShape(shape, dropPosition, isUndoable);
        }

        public IConnection AddConnection(IConnection connection, bool isUndoable = false)
        {
            this.controller.AddConnection(connection, isUndoable);
            connection.Update(false);
            return connection;
        }

        public IConnection AddConnection(IShape source, IShape target, bool isUndoable = false)
        {
            return this.controller.CreateConnection(source, target, isUndoable);
        }

        public IConnection AddConnection(IShape source, IShape target, string connectorsPosition, bool isUndoable = false)
        {
            return this.AddConnection(source, target, connectorsPosition, connectorsPosition, isUndoable);
        }

        public IConnection AddConnection(IShape source, IShape target, string sourceConnector, string targetConnector, bool isUndoable = false)
        {
            IConnection connection = this.GetConnectionContainerForItemOverride(null);
            connection.SourceConnectorPosition = sourceConnector;
            connection.TargetConnectorPosition = targetConnector;
            connection.Source = source;
            connection.Target = target;
            return this.AddConnection(connection, isUndoable);
        }

        public IConnection AddConnection(Point startPoint, Point endPoint, bool isUndoable = false)
        {
            IConnection connection = this.GetConnectionContainerForItemOverride(null);
            connection.StartPoint = startPoint;
            connection.EndPoint = endPoint;
            return this.AddConnection(connection, isUndoable);
        }

        public IConnection AddGlidingConnection(IShape source, IShape target, bool isUndoable = false)
        {
            if (source != null)
            {
                source.UseGlidingConnector = true;
            }

            if (target != null)
            {
                target.UseGlidingConnector = true;
            }

            return this.AddConnection(source, target, isUndoable);
        }

        public void RemoveShape(IShape shape, bool isUndoable = false)
        {
            this.controller.RemoveShape(shape, isUndoable);
        }

        public void RemoveConnection(IConnection connection, bool isUndoable = false)
        {
            this.controller.RemoveConnection(connection, isUndoable);
        }

        public IGroup Group(string name, bool isUndoable, params IGroupable[] items)
        {
            return this.controller.Group(name, isUndoable, items);
        }

        public void Ungroup(bool isUndoable, params IGroup[] groups)
        {
            this.controller.Ungroup(isUndoable, groups);
        }

        public void Align(Alignment alignment, IEnumerable<IShape> shapes = null)
        {
            this.controller.AlignShapes(alignment, shapes ?? this.SelectionService.SelectedShapes);
        }

        public void Snap(IEnumerable<IShape> shapes = null)
        {
            this.controller.SnapShapes(shapes ?? this.SelectionService.SelectedShapes);
        }

        public void BringToFront(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            this.controller.BringToFront(items, isUndoable);
        }

        public void BringForward(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            this.controller.BringForward(items, isUndoable);
        }

        public void SendBackward(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            this.controller.SendBackward(items, isUndoable);
        }

        public void SendToBack(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            this.controller.SendToBack(items, isUndoable);
        }

        public void Clear()
        {
            this.controller.Clear();
        }

        public void Copy()
        {
            string text = this.controller.Copy();
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }
        }

        public void Cut()
        {
            string text = this.controller.CutItems();
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }
        }

        public void Paste()
        {
            if (Clipboard.ContainsText())
            {
                this.controller.Paste(Clipboard.GetText());
            }
        }

        public void Delete()
        {
            this.controller.DeleteItems(this.SelectionService.SelectedItems.ToList(), true);
        }

        public void Undo()
        {
            this.Services.UndoRedoService.Undo();
        }

        public void Redo()
        {
            this.Services.UndoRedoService.Redo();
        }

        public void Layout(LayoutType type = LayoutType.Sugiyama, object settings = null)
        {
            this.controller.Layout(type, settings);
        }

        public void LayoutAsync(LayoutType type = LayoutType.Sugiyama, object settings = null)
        {
            // Runs the layout synchronously through Layout and returns only when it is done,
            // unlike the library, whose LayoutAsync lays the diagram out asynchronously.
            this.Layout(type, settings);
        }

        public SerializationInfo Serialize()
        {
            return this.controller.Serialize();
        }

        public void Deserialize(SerializationInfo info)
        {
            this.controller.Deserialize(info);
        }

        /// <summary>
        /// A picture of the items, drawn at their places on the diagram's background colour.
        /// </summary>
        public Image ExportToImage()
        {
            Rect bounds = this.CalculateEnclosingBounds(true, true, true);
            if (bounds.IsEmpty)
            {
                return new Bitmap(1, 1);
            }

            var bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(bounds.Width)), Math.Max(1, (int)Math.Ceiling(bounds.Height)));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(this.BackColor);
                g.TranslateTransform((float)-bounds.X, (float)-bounds.Y);
                var graphics = new Telerik.WinControls.Paint.RadGdiGraphics(g);
                foreach (RadElement element in this.itemsHost.Children.OrderBy(c => c.ZIndex).ToList())
                {
                    element.Paint(graphics, new System.Drawing.Rectangle(-100000, -100000, 200000, 200000), 0, new SizeF(1, 1), false);
                }
            }

            return bitmap;
        }

        public bool PublishDiagramEvent(DiagramEvent diagramEvent, object args = null)
        {
            switch (diagramEvent)
            {
                case DiagramEvent.ShapeAdded:
                    this.OnShapeAdded(((GenericEventArgs<IShape>)args).Entity);
                    break;
                case DiagramEvent.ShapeRemoved:
                    this.OnShapeRemoved(((GenericEventArgs<IShape>)args).Entity);
                    break;
                case DiagramEvent.ConnectionAdding:
                    this.AddItemToCanvas(((GenericEventArgs<IConnection>)args).Entity);
                    this.RaiseEvent(this.ConnectionAdding, args);
                    break;
                case DiagramEvent.ConnectionAdded:
                    this.OnConnectionAdded(((GenericEventArgs<IConnection>)args).Entity);
                    this.RaiseEvent(this.ConnectionAdded, args);
                    break;
                case DiagramEvent.ConnectionRemoved:
                    this.OnConnectionRemoved(((GenericEventArgs<IConnection>)args).Entity);
                    break;
                case DiagramEvent.ShapeClicked:
                {
                    var clicked = (GenericEventArgs<IShape>)args;
                    var routed = new ShapeRoutedEventArgs(clicked.Entity, clicked.OriginalEventArgs);
                    this.OnShapeClicked(routed);
                    return routed.Handled;
                }

                case DiagramEvent.ShapeDoubleClicked:
                {
                    var clicked = (GenericEventArgs<IShape>)args;
                    var routed = new ShapeRoutedEventArgs(clicked.Entity, clicked.OriginalEventArgs);
                    this.OnShapeDoubleClicked(routed);
                    return routed.Handled;
                }

                case DiagramEvent.ConnectionClicked:
                    this.RaiseEvent(this.ConnectionClicked, args);
                    break;
                case DiagramEvent.Selecting:
                    if (this.PreviewSelectionChanged != null)
                    {
                        this.PreviewSelectionChanged(this, (EventArgs)args);
                    }

                    break;
                case DiagramEvent.Select:
                    this.UpdateAdorners();
                    if (this.SelectionChanged != null)
                    {
                        this.SelectionChanged(this, (EventArgs)args);
                    }

                    break;
                case DiagramEvent.Dragging:
                {
                    var routed = new DragRoutedEventArgs(this.SelectionService.SelectedItems.ToList());
                    if (this.PreviewDrag != null)
                    {
                        this.PreviewDrag(this, routed);
                    }

                    return routed.Handled;
                }

                case DiagramEvent.Drag:
                    this.UpdateAdorners();
                    if (this.Drag != null)
                    {
                        this.Drag(this, new DragRoutedEventArgs(((DiagramItemsEventArgs)args).Items));
                    }

                    break;
                case DiagramEvent.Rotating:
                {
                    var routed = new Telerik.WinControls.UI.Diagrams.RoutedEventArgs();
                    if (this.PreviewRotate != null)
                    {
                        this.PreviewRotate(this, routed);
                    }

                    return routed.Handled;
                }

                case DiagramEvent.Rotate:
                    this.UpdateAdorners();
                    if (this.Rotate != null)
                    {
                        this.Rotate(this, new RotateRoutedEventArgs(((DiagramItemsEventArgs)args).Items));
                    }

                    break;
                case DiagramEvent.Resizing:
                {
                    var routed = new ResizeRoutedEventArgs(this.SelectionService.SelectedItems.ToList());
                    if (this.PreviewResize != null)
                    {
                        this.PreviewResize(this, routed);
                    }

                    return routed.Handled;
                }

                case DiagramEvent.Resize:
                    this.UpdateAdorners();
                    this.RaiseEvent(this.Resize, args);
                    break;
                case DiagramEvent.DragDelta:
                case DiagramEvent.ResizeDelta:
                case DiagramEvent.RotateDelta:
                    this.UpdateAdorners();
                    break;
                case DiagramEvent.PositionChanged:
                    this.RaiseEvent(this.PositionChanged, args);
                    break;
                case DiagramEvent.CommandExecuted:
                    this.RaiseEvent(this.CommandExecuted, args);
                    break;
                case DiagramEvent.ConnectionManipulationStarted:
                    this.RaiseEvent(this.ConnectionManipulationStarted, args);
                    break;
                case DiagramEvent.ConnectionManipulationCompleted:
                    this.UpdateAdorners();
                    this.RaiseEvent(this.ConnectionManipulationCompleted, args);
                    break;
                case DiagramEvent.ShapeSerializing:
                    this.RaiseEvent(this.ShapeSerialized, args);
                    break;
                case DiagramEvent.ShapeDeserializing:
                    this.RaiseEvent(this.ShapeDeserialized, args);
                    break;
                case DiagramEvent.ConnectionSerializing:
                    this.RaiseEvent(this.ConnectionSerialized, args);
                    break;
                case DiagramEvent.ConnectionDeserializing:
                    this.RaiseEvent(this.ConnectionDeserialized, args);
                    break;
                case DiagramEvent.MetadataDeserialized:
                    if (this.MetadataDeserialized != null)
                    {
                        this.MetadataDeserialized(this, new SerializationInfoEventArgs(args as SerializationInfo));
                    }

                    break;
                case DiagramEvent.LayoutApplied:
                    this.UpdateAdorners();
                    this.RaiseEvent(this.DiagramLayoutComplete, args);
                    break;
                case DiagramEvent.GroupsChanged:
                {
                    var changed = args as NotifyCollectionChangedEventArgs;
                    if (this.GroupsChanged != null && changed != null)
                    {
                        this.GroupsChanged(this, new DiagramItemsChangedEventArgs(changed.Action, ToObjects(changed.NewItems), ToObjects(changed.OldItems)));
                    }

                    break;
                }

                case DiagramEvent.ConnectorActivationChanged:
                    this.RaiseEvent(this.ConnectorActivationChanged, args);
                    break;
                case DiagramEvent.SelectionBoundsChanged:
                    if (this.SelectionBoundsChanged != null)
                    {
                        this.SelectionBoundsChanged(this, EventArgs.Empty);
                    }

                    break;
                case DiagramEvent.SnappingLinesCalculated:
                {
                    var lines = args as SnappingLinesCalculatedEventArgs;
                    if (lines != null && this.alignmentAdorner != null)
                    {
                        this.alignmentAdorner.DrawAligningLines(
                            lines.VerticalSnappingLines.Select(l => new Rect(new Point(l.X, l.Top), new Point(l.X, l.Bottom)))
                            .Concat(lines.HorizontalSnappingLines.Select(l => new Rect(new Point(l.Left, l.Y), new Point(l.Right, l.Y)))));
                    }

                    break;
                }
            }

            var cancelable = args as CancelingEventArgs;
            return cancelable != null && cancelable.Cancel;
        }

        public void RaiseItemsChangedEvent(NotifyCollectionChangedAction action, IEnumerable newItems, IEnumerable oldItems = null)
        {
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new DiagramItemsChangedEventArgs(action, ToObjects(newItems), ToObjects(oldItems)));
            }
        }

        public bool RaiseItemsChangingEvent(NotifyCollectionChangedAction action, IEnumerable newItems, IEnumerable oldItems)
        {
            if (this.ItemsChanging == null)
            {
                return false;
            }

            var args = new DiagramItemsChangingEventArgs(action, ToObjects(newItems), ToObjects(oldItems));
            this.ItemsChanging(this, args);
            return args.Cancel;
        }

        public IDiagramItem GetContainerFromItem(object item)
        {
            return this.containerGenerator.ContainerFromItem(item);
        }

        /// <summary>The data item shown by the container; a shape or connection of an unbound diagram is its own item.</summary>
        public object GetItemFromContainer(object container)
        {
            return this.containerGenerator.ItemFromContainer(container as RadDiagramItem) ?? container as RadDiagramItem;
        }

        IAdornerPartResolver IGraphInternal.GetAdornerPartResolver()
        {
            return this.manipulationAdorner;
        }

        public void UpdateAdorners()
        {
            if (this.manipulationAdorner == null)
            {
                return;
            }

            this.UpdateManipulationAdornerState();
            this.UpdateManipulationAdorner();
            this.connectionManipulationAdorner.Update(this.SelectionService.SelectedItems, true);
            this.UpdateGroupsAdorner();
            this.UpdateItemInformationAdornerPosition();
            this.UpdateItemInformationAdornerAdditionalContentVisiblity(this.IsSettingsPaneEnabled && this.SelectionService.SelectedItems.Any());
            this.Invalidate();
        }

        public void UpdateRectSelection(Rect rect)
        {
            if (this.rectangleSelectionVisual == null)
            {
                return;
            }

            if (rect.IsEmpty)
            {
                this.rectangleSelectionVisual.Visibility = ElementVisibility.Collapsed;
                return;
            }

            this.rectangleSelectionVisual.Visibility = ElementVisibility.Visible;
            this.rectangleSelectionVisual.SetLayout(rect);
            this.itemsHost.InvalidateMeasure();
        }

        public bool IsItemItsOwnShapeContainerOverride(object item)
        {
            return item is IShape;
        }

        public bool IsItemItsOwnConnectionContainerOverride(object item)
        {
            return item is IConnection;
        }

        public dynamic GetShapeContainerForItemOverride(object item)
        {
            return item is IContainerItem ? (IShape)new RadDiagramContainerShape() : new RadDiagramShape();
        }

        public IShape GetTextShapeContainerForItemOverride(object item)
        {
            return new RadDiagramTextShape();
        }

        public IConnection GetConnectionContainerForItemOverride(object item)
        {
            return new RadDiagramConnection();
        }

        public void SetLayout(LayoutType type, object settings = null)
        {
            this.Layout(type, settings);
        }

        public void PrepareShapeContainerForItemOverride(IDiagramItem container, object item)
        {
            this.PrepareShapeContainerForItemOverride(container as RadDiagramItem, item);
        }

        public void PrepareConnectionContainerForItemOverride(IDiagramItem container, object item)
        {
            this.PrepareConnectionContainerForItemOverride(container as RadDiagramItem, item);
        }

        public void PrepareShapeContainerForItemOverride(RadDiagramItem container, object item)
        {
            if (!ReferenceEquals(container, item) && item != null)
            {
                container.Content = item;
            }
        }

        public void PrepareConnectionContainerForItemOverride(RadDiagramItem container, object item)
        {
            var link = item as ILink;
            var connection = container as IConnection;
            if (link != null && connection != null)
            {
                connection.Source = this.containerGenerator.ContainerFromItem(link.Source) as IShape;
                connection.Target = this.containerGenerator.ContainerFromItem(link.Target) as IShape;
            }
        }

        public void UpdateDataContext(RadDiagramItem container, object item)
        {
        }

        public void CleanContainerForItemOverride(RadDiagramItem container, object item)
        {
        }

        /// <summary>
        /// The rectangle around the chosen kinds of items, or empty.
        /// </summary>
        internal Rect CalculateEnclosingBounds(bool includeShapes, bool includeConnections, bool actualBounds)
        {
            IEnumerable<IDiagramItem> items = Enumerable.Empty<IDiagramItem>();
            if (includeShapes)
            {
                items = items.Concat(this.shapes);
            }

            if (includeConnections)
            {
                items = items.Concat(this.connections);
            }

            Rect bounds = Rect.Empty;
            foreach (IDiagramItem item in items.Where(i => i.Visibility == ElementVisibility.Visible))
            {
                bounds.Union(actualBounds ? item.GetActualBounds() : item.Bounds);
            }

            return bounds;
        }

        internal Rect CalculateAdornerBounds()
        {
            return this.AdornerService.AdornerBounds;
        }

        /// <summary>
        /// The visible part of the surface in diagram coordinates.
        /// </summary>
        internal void UpdateViewport()
        {
            if (this.scrollPanel == null)
            {
                return;
            }

            Point topLeft = this.transformationService.TransformToOriginal(new Point(0, 0));
            Point bottomRight = this.transformationService.TransformToOriginal(new Point(this.ItemsSurfaceActualWidth, this.ItemsSurfaceActualHeight));
            Rect newViewport = new Rect(topLeft, bottomRight);
            if (newViewport != this.viewport)
            {
                Rect old = this.viewport;
                this.viewport = newViewport;
                this.OnViewportChanged(old, newViewport);
            }
        }

        /// <summary>
        /// A point of the control in diagram coordinates.
        /// </summary>
        internal Point TransformToDiagram(Point controlPoint)
        {
            RadMatrix matrix = this.itemsHost.TotalTransform;
            matrix.Invert();
            PointF point = matrix.TransformPoint((PointF)controlPoint);
            return new Point(point.X, point.Y);
        }

        /// <summary>
        /// Ends a layout's transition: the shapes stand at their final places and the layout is told as applied.
        /// </summary>
        private void GoToEndState()
        {
            if (this.currentLayoutTransformation != null)
            {
                this.currentLayoutTransformation.SetFinalState();
            }

            this.RaiseLayoutEvent();
        }

        internal void OnKeyDownHandledInternal(KeyEventArgs e)
        {
            this.OnKeyDownHandled(this, e);
        }

        protected virtual void OnPanning(PositionChangedRoutedEventArgs args)
        {
            if (this.PreviewPan != null)
            {
                this.PreviewPan(this, args);
            }
        }

        protected virtual void OnPan(PositionChangedRoutedEventArgs args)
        {
            if (this.Pan != null)
            {
                this.Pan(this, args);
            }
        }

        protected void RaiseItemsChangedEvent(NotifyCollectionChangedEventArgs e)
        {
            this.RaiseItemsChangedEvent(e.Action, ToObjects(e.NewItems), ToObjects(e.OldItems));
        }

        /// <summary>
        /// Builds the parts of the element: the surface panels, the item canvas, the adorners, the scroll bars and the selection rectangle.
        /// </summary>
        private void CreateParts()
        {
            this.transformationService = new DiagramTransformationService();
            this.inputBehavior = new DiagramInputBehavior(this);
            this.ClipDrawing = true;
            this.DrawFill = true;
            this.BackColor = Color.White;
            this.GradientStyle = GradientStyles.Solid;

            this.scrollPanel = new Telerik.WinControls.UI.Diagrams.Panel { ClipDrawing = true };
            this.mainPanel = new Canvas();
            this.backgroundGrid = new BackgroundGrid { Diagram = this };
            this.backgroundPageGrid = new BackgroundPageGrid { Diagram = this, Visibility = ElementVisibility.Collapsed };
            this.itemsHost = new DiagramSurface();
            this.rectangleSelectionVisual = new Telerik.WinControls.UI.Diagrams.Rectangle { Visibility = ElementVisibility.Collapsed, ZIndex = int.MaxValue };
            this.groupsAdorner = new GroupsAdorner { Diagram = this };
            this.itemInformationAdorner = new ItemInformationAdorner { Diagram = this };
            this.additionalContent = new RadButtonElement { Text = "...", Visibility = ElementVisibility.Collapsed };
            ItemInformationAdorner.SetAdditionalContent(this.itemInformationAdorner, this.additionalContent);
            this.additionalContent.Click += (s, e) => this.ShowSettingsPane();
            this.settingsPanelManager = new RadDiagramSettingsPanelManager(this);
            this.horizontalScrollbar = new RadScrollBarElement { ScrollType = ScrollType.Horizontal, Visibility = ElementVisibility.Collapsed };
            this.verticalScrollbar = new RadScrollBarElement { ScrollType = ScrollType.Vertical, Visibility = ElementVisibility.Collapsed };
            this.blankSpot = new FillPrimitive();

            this.scrollPanel.Children.Add(this.backgroundGrid);
            this.scrollPanel.Children.Add(this.mainPanel);
            this.mainPanel.Children.Add(this.itemsHost);
            this.itemsHost.Children.Add(this.rectangleSelectionVisual);
            this.ResolveAdorners();
            this.scrollPanel.Children.Add(this.groupsAdorner);
            this.Children.Add(this.scrollPanel);
            this.Children.Add(this.horizontalScrollbar);
            this.Children.Add(this.verticalScrollbar);
            this.Children.Add(this.blankSpot);
            this.Children.Add(this.itemInformationAdorner);
            this.Children.Add(this.additionalContent);
        }

        /// <summary>
        /// Raises RadDiagramLoaded; from here on the canvas takes the back colour given to the control that hosts it (white until then).
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            this.ElementTree.Control.BackColorChanged -= this.OnControlBackColorChanged;
            this.ElementTree.Control.BackColorChanged += this.OnControlBackColorChanged;
            this.RadDiagramLoaded(this, new Telerik.WinControls.RoutedEventArgs(EventArgs.Empty, null));
        }

        private void OnControlBackColorChanged(object sender, EventArgs e)
        {
            this.BackColor = ((Control)sender).BackColor;
        }

        private static RadProperty Register(string name, Type type, object defaultValue, PropertyChangedCallback changed, CoerceValueCallback coerce = null)
        {
            return RadProperty.Register(name, type, typeof(RadDiagramElement), new RadPropertyMetadata(defaultValue, changed) { CoerceValueCallback = coerce });
        }

        private static IEnumerable<object> ToObjects(IEnumerable list)
        {
            return list == null ? Enumerable.Empty<object>() : list.Cast<object>().ToList();
        }

        private void RaiseEvent<T>(EventHandler<T> handler, object args)
            where T : EventArgs
        {
            var typed = args as T;
            if (handler != null && typed != null)
            {
                handler(this, typed);
            }
        }

        private void OnShapeAdded(IShape shape)
        {
            if (!this.shapes.Contains(shape))
            {
                this.shapes.Add(shape);
            }

            shape.Initialize(this.Services, this);
            this.AddItemToCanvas(shape);
        }

        private void OnShapeRemoved(IShape shape)
        {
            this.shapes.Remove(shape);
            this.RemoveItemFromCanvas(shape);
        }

        private void OnConnectionAdded(IConnection connection)
        {
            if (!this.connections.Contains(connection))
            {
                this.connections.Add(connection);
            }

            connection.Initialize(this.Services, this);
            this.AddItemToCanvas(connection);
            connection.Update(false);
        }

        private void OnConnectionRemoved(IConnection connection)
        {
            this.connections.Remove(connection);
            this.RemoveItemFromCanvas(connection);
        }
    }
}
