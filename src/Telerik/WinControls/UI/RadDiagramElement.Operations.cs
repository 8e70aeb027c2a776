/*
 * Implements part of the diagram element: layout batches recorded as undoable commands, selection
 * helpers, saving, loading and bitmap export, property wrappers, and scrollbar synchronisation. A
 * caller first takes a snapshot with BeginBatchTransformation, then moves items, then passes that
 * snapshot and a final state to CommitBatchTransformation, which turns the difference into a
 * composite command for UndoRedoService. UpdateScrollbars measures the enclosing bounds, joins
 * them with the viewport, and pushes the ranges into the two scrollbars through
 * UpdateScrollBarDimensions and UpdateScrollBarVisibility. The scrollbar handlers move Position by
 * each value delta. Two flags guard this loop: suppressScrollBarValueChanged mutes the handlers
 * while code sets bar values, and isScrollbarValueChanging stops a range recalculation while a
 * handler is moving Position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;
using Point = Telerik.Windows.Diagrams.Core.Point;
using SelectionMode = Telerik.Windows.Diagrams.Core.SelectionMode;
using Size = System.Drawing.Size;
using Rectangle = System.Drawing.Rectangle;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a Diagram element.
    /// </summary>
    public partial class RadDiagramElement : LightVisualElement, ISupportContainerGenerator<RadDiagramItem>, IGraphInternal, IGraph, ISerializable, ISupportManipulation
    {

        /// <summary>
        /// Records each shape's Position and each connection's points in a DiagramLayoutState keyed
        /// by the item itself. The returned state is meant to be passed back as initialState to
        /// CommitBatchTransformation, whose indexers expect every shape in finalState to be present
        /// here.
        /// </summary>
        public DiagramLayoutState BeginBatchTransformation()
        {
            // Realization is forced before Shapes and Connections are enumerated. The matching
            // Virtualize call happens at the end of CommitBatchTransformation.
            VirtualizationService.ForceRealization();

            DiagramLayoutState initialState = new DiagramLayoutState();

            foreach (IShape shape in Shapes)
            {
                initialState.ShapeStates.Add(shape, new ShapeLayoutState() { Position = shape.Position });
            }
            foreach (IConnection connection in Connections)
            {
                // ToList builds a new list, so later changes to the connection's own point
                // collection do not alter this snapshot.
                initialState.ConnectionStates.Add(connection, new ConnectionLayoutState { Points = connection.ConnectionPoints.ToList() });
            }

            return initialState;

        }

        /// <summary>
        /// Builds one composite "Diagram Layout" command from the two states. type and settings are
        /// used only to create the LayoutTransformation stored in currentLayoutTransformation.
        /// execute affects only the non-animated path. Likewise, RaiseLayoutEvent is raised only on
        /// that path, while the animated path always executes its command.
        /// </summary>
        public void CommitBatchTransformation(DiagramLayoutState initialState, DiagramLayoutState finalState, bool animate = false, bool execute = true, LayoutType type = LayoutType.Sugiyama, object settings = null)
        {
            CompositeCommand compositeCommand = new CompositeCommand("Diagram Layout");
            // The animated commands' lambdas read this field when they run, not when they are
            // built, so it must hold the transformation until the closing undo step sets it back
            // to null.
            this.currentLayoutTransformation = new LayoutTransformation(initialState, finalState, type, settings);
            
            // The animated composite has three parts. It starts with an execute-only step
            // (realize, apply the final state, GoToEndState), then adds one move command per
            // shape, and ends with an undo-only step that resets the initial state, clears the
            // field and virtualizes again.
            if (animate)
            {
                compositeCommand.AddCommand(new UndoableDelegateCommand(
                    "Move Items",
                    param =>
                    {
                        VirtualizationService.ForceRealization();
                        if (this.currentLayoutTransformation != null)
                        {
                            this.currentLayoutTransformation.SetFinalState();

                            Invalidate();
                        }

                        GoToEndState();                        
                    },
                    null));

                // Each shape is put back at its snapshot position before the command runs, so the
                // move commands start from the initial layout. A shape missing from initialState
                // makes the indexer throw KeyNotFoundException. Connections in finalState are not
                // added on this path.
                foreach (IShape cachedShape in finalState.ShapeStates.Keys)
                {
                    // oldPosition is a local captured separately on each iteration, so each undo
                    // lambda restores its own shape's position and not the last one in the loop.
                    Point oldPosition = initialState.ShapeStates[cachedShape].Position;
                    cachedShape.Position = oldPosition;
                    UndoableDelegateCommand moveCommand = new UndoableDelegateCommand(
                        "Move Item",
                        param => cachedShape.Position = finalState.ShapeStates[cachedShape].Position,
                        param => cachedShape.Position = oldPosition);
                    compositeCommand.AddCommand(moveCommand);
                }

                compositeCommand.AddCommand(new UndoableDelegateCommand(
                   "Move Items",
                   null,
                   param =>
                   {
                       if (this.currentLayoutTransformation != null)
                       {
                           this.currentLayoutTransformation.ResetInitialState();
                           Invalidate();
                       }
                       this.currentLayoutTransformation = null;
                       VirtualizationService.Virtualize();
                   }));

                // The animated composite is always executed here, whatever the execute argument
                // says.
                UndoRedoService.ExecuteCommand(compositeCommand);
            }
            else                    
            {

                // Without animation, each shape gets a MoveItemCommand built from its initialState
                // position followed by its finalState position. As in the animated path, every key
                // of finalState must also exist in initialState.
                foreach (var cachedShape in finalState.ShapeStates.Keys)
                {
                    Point finalPosition = initialState.ShapeStates[cachedShape].Position;
                    MoveItemCommand moveCommand = new MoveItemCommand("Move Items", cachedShape, finalPosition, finalState.ShapeStates[cachedShape].Position);
                    compositeCommand.AddCommand(moveCommand);
                }
                foreach (IConnection connection in finalState.ConnectionStates.Keys)
                {
                    // Connection points are taken from initialState when it holds the connection,
                    // so undo restores the points snapshotted by BeginBatchTransformation.
                    var oldPositions = initialState.ConnectionStates.ContainsKey(connection) ? initialState.ConnectionStates[connection].Points : connection.ConnectionPoints.ToList();
                    // The execute lambda looks up finalState each time it runs, so a redo applies
                    // whatever point list finalState holds at that moment. The undo lambda uses
                    // the list captured above.
                    UndoableDelegateCommand moveCommand = new UndoableDelegateCommand(
                        "Modify Connection",
                        param => connection.ConnectionPoints = finalState.ConnectionStates[connection].Points,
                        param => connection.ConnectionPoints = oldPositions);
                    compositeCommand.AddCommand(moveCommand);
                }

                // With execute false, the composite goes to AddCommand instead of ExecuteCommand,
                // so this method does not run the commands' execute delegates itself.
                if (execute)
                {
                    UndoRedoService.ExecuteCommand(compositeCommand);
                }
                else
                {
                    UndoRedoService.AddCommand(compositeCommand);
                }
                this.RaiseLayoutEvent();
            }   
            
            // Runs on both paths. On the animated path it runs after the composite has already
            // executed.
            VirtualizationService.Virtualize();
        }

     
        /// <summary>
        /// Does nothing when the mode is None. In Single mode only the last item from DiagramItems
        /// is selected: with three items, the third one ends up selected. Any other mode selects
        /// every item.
        /// </summary>
        public void SelectAll()
        {
            if (this.SelectionMode == SelectionMode.None)
            {
                return;
            }

            var items = this.DiagramItems();
            if (this.SelectionMode == SelectionMode.Single)
            {
                this.SelectionService.SelectItem(items.LastOrDefault());
                return;
            }

            this.SelectionService.SelectItems(items);
        }

     
        /// <summary>
        /// Uses SelectedIndex as the test for whether anything is selected: -1 returns at once, any
        /// other value clears the selection through SelectionService.
        /// </summary>
        public void DeselectAll()
        {
            if (this.SelectedIndex == -1)
            {
                return;
            }

            this.SelectionService.ClearSelection();
        }

       
        /// <summary>
        /// Serializes the whole diagram and returns the string form of the serialization result.
        /// Load accepts this string.
        /// </summary>
        public string Save()
        {
            return this.Serialize().GetString();
        }

       
        /// <summary>
        /// StreamWriter(string) overwrites an existing file. WriteLine appends a line terminator
        /// after the serialized text. The using block disposes the writer even if writing throws.
        /// </summary>
        public void SaveToFile(string fileName)
        {
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.WriteLine(this.Save());
            }
        }

      
        /// <summary>
        /// The file is read before Items is cleared, so a missing or unreadable file throws with
        /// the current diagram untouched. If Load then gets no usable info, the diagram is left
        /// empty.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            string xmlContent = System.IO.File.ReadAllText(fileName);
            this.Items.Clear();
            this.Load(xmlContent);
        }

      
        /// <summary>
        /// When CreateDiagramInfo returns null, nothing is deserialized and the current items stay
        /// as they are.
        /// </summary>
        public void Load(string serializationValue)
        {
            SerializationInfo info = SerializationInfo.CreateDiagramInfo(serializationValue);
            if (info != null)
            {
                this.Deserialize(info);                
            }
        }

     
        /// <summary>
        /// Needs a laid-out element: a zero width or height, or IsInValidState(true) returning
        /// false, throws ArgumentOutOfRangeException before any bitmap is created.
        /// </summary>
        public void Export(string fileName)
        {
            Size elementSize = this.Size;
            
            //We check for if the element has been layed out!
            if (elementSize.Width == 0 || elementSize.Height == 0 || !this.IsInValidState(true))
            {
                throw new ArgumentOutOfRangeException("Diagram layout must prerformed before Export operation");
            }

            using (Bitmap diagramBitmap = new Bitmap(elementSize.Width, elementSize.Height))
            {
                // The capture rectangle starts at (0,0) of the hosting control and has the
                // element's size. If the element is offset inside the control, the image shows the
                // control's top-left region rather than the element's own area.
                this.ElementTree.Control.DrawToBitmap(diagramBitmap, new Rectangle(Rectangle.Empty.Location, elementSize));
                diagramBitmap.Save(fileName);
            }
        }


        /// <summary>
        /// Returns a value indicating whether the specified item is within the viewport.
        /// </summary>
        /// <param name="item">The item in question.</param>
        public bool IsInViewport(IDiagramItem item)
        {
            // Delegates the visibility test to controller.
            return controller.IsInViewport(item);
        }

        public event EventHandler SelectionBoundsChanged;

        public bool IgnoreLinkDirection { get; set; }

        #region Dependency Properties

        /// <summary>
        /// Identifies the <see cref="MouseTool"/> dependency property.
        /// </summary>
        public MouseTool ActiveTool
        {
            // This wrapper and the similar ones below cast the value read by GetValue and pass the
            // new value straight to SetValue. They add no validation, so any range checks belong
            // to the property metadata.
            get { return (MouseTool)this.GetValue(RadDiagramElement.ActiveToolProperty); }
            set { this.SetValue(RadDiagramElement.ActiveToolProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="Position"/> dependency property.
        /// </summary>
        public Point Position
        {
            get { return (Point)this.GetValue(RadDiagramElement.PositionProperty); }
            set { this.SetValue(RadDiagramElement.PositionProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="ConnectionBridge"/> dependency property.
        /// </summary>
        public BridgeType ConnectionBridge
        {
            get { return (BridgeType)this.GetValue(RadDiagramElement.ConnectionBridgeProperty); }
            set { this.SetValue(RadDiagramElement.ConnectionBridgeProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="RouteConnections"/> dependency property.
        /// </summary>
        public bool RouteConnections
        {
            get { return (bool)this.GetValue(RadDiagramElement.RouteConnectionsProperty); }
            set { this.SetValue(RadDiagramElement.RouteConnectionsProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="ConnectionRoundedCorners"/> dependency property.
        /// </summary>
        public bool ConnectionRoundedCorners
        {
            get { return (bool)this.GetValue(RadDiagramElement.ConnectionRoundedCornersProperty); }
            set { this.SetValue(RadDiagramElement.ConnectionRoundedCornersProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="Zoom"/> dependency property.
        /// </summary>
        public double Zoom
        {
            get { return (double)this.GetValue(RadDiagramElement.ZoomProperty); }
            set { this.SetValue(RadDiagramElement.ZoomProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsInformationAdornerVisible"/> dependency property.
        /// </summary>
        public bool IsInformationAdornerVisible
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsInformationAdornerVisibleProperty); }
            set { this.SetValue(RadDiagramElement.IsInformationAdornerVisibleProperty, value); }
        }
     
        /// <summary>
        ///  Identifies the <see cref="AutoLayout"/> dependency property.
        /// </summary>
        public bool AutoLayout
        {
            get { return (bool)this.GetValue(RadDiagramElement.AutoLayoutProperty); }
            set { this.SetValue(RadDiagramElement.AutoLayoutProperty, value); }
        }
        #endregion

        /// <summary>
        /// UpdateScrollbars writes this field directly, bypassing the private setter's equality
        /// check.
        /// </summary>
        private Rect viewport ;
        public Rect Viewport { get { return viewport; }
             private set {
                if (this.viewport != value)
                {
                    viewport = value;
                }               
            }
        }


        private ShapeCollection readonlyShapes;
        /// <summary>
        /// The read-only ShapeCollection over shapes is created on first access and cached, so
        /// every later call returns the same wrapper instance.
        /// </summary>
        public ShapeCollection Shapes { get { return readonlyShapes ?? (readonlyShapes = new ShapeCollection(shapes)); } }

        public IEnumerable<IGroup> Groups
        {
            // Exposes only the root groups, not nested ones.
            get { return this.GroupService.RootGroups; }
        }

        private ConnectionCollection readonlyConnections;
        /// <summary>
        /// Lazily created and cached in the same way as Shapes, over the connections collection.
        /// </summary>
        public ConnectionCollection Connections { get { return readonlyConnections ?? (readonlyConnections = new ConnectionCollection(connections)); } }

        private DiagramMetadata metadata;

        public DiagramMetadata Metadata
        {
            get { return metadata; }
        }

        /// <summary>
        ///  Identifies the <see cref="SnapX"/> dependency property.
        /// </summary>
        public int SnapX
        {
            get { return (int)this.GetValue(RadDiagramElement.SnapXProperty); }
            set { this.SetValue(RadDiagramElement.SnapXProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="SnapY"/> dependency property.
        /// </summary>
        public int SnapY
        {
            get { return (int)this.GetValue(RadDiagramElement.SnapYProperty); }
            set { this.SetValue(RadDiagramElement.SnapYProperty, value); }
        }
    
        /// <summary>
        ///  Identifies the <see cref="IsSnapToGridEnabled"/> dependency property.
        /// </summary>
        public bool IsSnapToGridEnabled
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsSnapToGridEnabledProperty); }
            set { this.SetValue(RadDiagramElement.IsSnapToGridEnabledProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsSnapToItemsEnabled"/> dependency property.
        /// </summary>
        public bool IsSnapToItemsEnabled
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsSnapToItemsEnabledProperty); }
            set { this.SetValue(RadDiagramElement.IsSnapToItemsEnabledProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsBackgroundSurfaceVisible"/> dependency property.
        /// </summary>
        public bool IsBackgroundSurfaceVisible
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsBackgroundSurfaceVisibleProperty); }
            set { this.SetValue(RadDiagramElement.IsBackgroundSurfaceVisibleProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="IsMouseCaptured"/> dependency property.
        /// </summary>
        public bool IsMouseCaptured
        {
            // Backed by a plain field, not a dependency property. Setting a new value also sets
            // Capture to match, and setting the same value again does nothing.
            get
            {
                return this.isMouseCaptured;
            }
            set
            {
                if (this.isMouseCaptured != value)
                {
                    this.isMouseCaptured = value;
                    if (this.isMouseCaptured)
                    {
                        this.Capture = true;
                    }
                    else
                    {
                        this.Capture = false;
                    }
                }
            }
        }
      
        /// <summary>
        ///  Identifies the <see cref="IsRotationEnabled"/> dependency property.
        /// </summary>
        public bool IsRotationEnabled
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsRotationEnabledProperty); }
            set { this.SetValue(RadDiagramElement.IsRotationEnabledProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsResizingEnabled"/> dependency property.
        /// </summary>
        public bool IsResizingEnabled
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsResizingEnabledProperty); }
            set { this.SetValue(RadDiagramElement.IsResizingEnabledProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsEditable"/> dependency property.
        /// </summary>
        public bool IsEditable
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsEditableProperty); }
            set { this.SetValue(RadDiagramElement.IsEditableProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsDraggingEnabled"/> dependency property.
        /// </summary>
        public bool IsDraggingEnabled
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsDraggingEnabledProperty); }
            set { this.SetValue(RadDiagramElement.IsDraggingEnabledProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsPanEnabled"/> dependency property.
        /// </summary>
        public bool IsPanEnabled
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsPanEnabledProperty); }
            set { this.SetValue(RadDiagramElement.IsPanEnabledProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsZoomEnabled"/> dependency property.
        /// </summary>
        public bool IsZoomEnabled
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsZoomEnabledProperty); }
            set { this.SetValue(RadDiagramElement.IsZoomEnabledProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsConnectorsManipulationEnabled"/> dependency property.
        /// </summary>
        public bool IsConnectorsManipulationEnabled
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsConnectorsManipulationEnabledProperty); }
            set { this.SetValue(RadDiagramElement.IsConnectorsManipulationEnabledProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="IsManipulationAdornerVisible"/> dependency property.
        /// </summary>
        public bool IsManipulationAdornerVisible
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsManipulationAdornerVisibleProperty); }
            set { this.SetValue(RadDiagramElement.IsManipulationAdornerVisibleProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="AllowDelete"/> dependency property.
        /// </summary>
        public bool AllowDelete
        {
            get { return (bool)this.GetValue(RadDiagramElement.AllowDeleteProperty); }
            set { this.SetValue(RadDiagramElement.AllowDeleteProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="AllowCut"/> dependency property.
        /// </summary>
        public bool AllowCut
        {
            get { return (bool)this.GetValue(RadDiagramElement.AllowCutProperty); }
            set { this.SetValue(RadDiagramElement.AllowCutProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="AllowCopy"/> dependency property.
        /// </summary>
        public bool AllowCopy
        {
            get { return (bool)this.GetValue(RadDiagramElement.AllowCopyProperty); }
            set { this.SetValue(RadDiagramElement.AllowCopyProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="AllowPaste"/> dependency property.
        /// </summary>
        public bool AllowPaste
        {
            get { return (bool)this.GetValue(RadDiagramElement.AllowPasteProperty); }
            set { this.SetValue(RadDiagramElement.AllowPasteProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="GraphSource"/> dependency property.
        /// </summary>
        public IGraphSource GraphSource
        {
            get { return (IGraphSource)this.GetValue(RadDiagramElement.GraphSourceProperty); }
            set { this.SetValue(RadDiagramElement.GraphSourceProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="Items"/> dependency property.
        /// </summary>
        public DiagramItemCollection Items
        {
            get
            {
                // Read-only: the collection instance cannot be replaced, only its contents
                // changed.
                return this.items;
            }
        }

        /// <summary>
        ///  Identifies the <see cref="DisplayMemberPath"/> dependency property.
        /// </summary>
        public string DisplayMemberPath
        {
            get { return (string)this.GetValue(RadDiagramElement.DisplayMemberPathProperty); }
            set { this.SetValue(RadDiagramElement.DisplayMemberPathProperty, value); }
        }

        /// <summary>
        ///  Identifies the <see cref="ShapeTemplate" /> dependency property.
        /// </summary>
        public DataTemplate ShapeTemplate { get; set; }

        public DataTemplateSelector ShapeTemplateSelector { get; set; }

        /// <summary>
        /// Identifies the <see cref="ShapeEditTemplate" /> dependency property.
        /// </summary>
        public DataTemplate ShapeEditTemplate { get; set; }

        public DataTemplateSelector ShapeEditTemplateSelector { get; set; }

        /// <summary>
        /// Identifies the <see cref="ConnectionTemplate"/> dependency property.
        /// </summary>
        public DataTemplate ConnectionTemplate { get; set; }

        public DataTemplateSelector ConnectionTemplateSelector { get; set; }

        /// <summary>
        /// Identifies the <see cref="ConnectionEditTemplate"/> dependency property.
        /// </summary>
        public DataTemplate ConnectionEditTemplate { get; set; }

        /// <summary>
        ///  Identifies the <see cref="RectSelectionMode"/> dependency property.
        /// </summary>
        public RectSelectionMode RectSelectionMode
        {
            get { return (RectSelectionMode)this.GetValue(RadDiagramElement.RectSelectionModeProperty); }
            set { this.SetValue(RadDiagramElement.RectSelectionModeProperty, value); }
        }

        public IContainerGenerator<RadDiagramItem> ContainerGenerator { get { return containerGenerator; } }

        public IUndoRedoService UndoRedoService
        {
            // UndoRedoService comes from Services, while RoutingService below comes from
            // ServiceLocator, which is taken from the controller.
            get { return Services.UndoRedoService; }
        }

        public IRoutingService RoutingService
        {
            get { return this.ServiceLocator.RoutingService; }
        }

        /// <summary>
        /// Gets the collection of items selected in the diagram.
        /// </summary>
        public IEnumerable<IDiagramItem> SelectedItems
        {
            get
            {
                return this.SelectionService.SelectedItems;
            }
        }

        public IServiceLocator ServiceLocator
        {
            get
            {
                return this.controller.ServiceLocator;
            }
        }

        public object SelectedItem
        {
            get
            {
                // Returns the first selected item, or null when nothing is selected.
                return this.SelectionService.SelectedItems.FirstOrDefault();
            }
            set
            {
                // The comparison is against the first selected item. A value that is not an
                // IDiagramItem reaches SelectItem as null through the as cast, but the value is
                // still stored in SelectedItemProperty.
                if (value != this.SelectedItem)
                {
                    this.SelectionService.SelectItem(value as IDiagramItem);
                    this.SetValue(RadDiagramElement.SelectedItemProperty, value);
                }

            }
        }

        ///<summary>
        /// Identifies the <see cref="SelectedIndex"/> dependency property.
        ///</summary>
        public int SelectedIndex
        {
            get { return (int)this.GetValue(RadDiagramElement.SelectedIndexProperty); }
            set
            {
                // An index at or past the end is ignored silently. With 3 items, setting 3 changes
                // nothing.
                if (value >= Items.Count)
                {
                    return;
                }

                // Any negative value clears SelectedItem and is stored as given, so -5 is kept as
                // -5 and not normalised to -1.
                if (value < 0)
                {
                    this.SelectedItem = null;
                    this.SetValue(RadDiagramElement.SelectedIndexProperty, value);
                    return;
                }

                object currentItem = this.Items[value];
                // SelectedItem is set before the index is stored, so the selection changes before
                // SelectedIndexProperty does.
                this.SelectedItem = currentItem;
                this.SetValue(RadDiagramElement.SelectedIndexProperty, value);
            }
        }

        /// <summary>
        /// Gets the bounds of the composite selection.
        /// </summary>
        public Rect SelectionBounds
        {
            get
            {
                // Reads the bounds from AdornerService rather than computing them from
                // SelectedItems.
                return this.AdornerService.AdornerBounds;
            }
        }

        /// <summary>
        /// Defaults to Multiple. This is a plain field, so changing it does not alter the current
        /// selection. SelectAll reads it.
        /// </summary>
        private SelectionMode selectionMode = SelectionMode.Multiple;
        /// <summary>
        ///  Gets or sets the selection mode.
        /// </summary>
        public SelectionMode SelectionMode
        {
            get { return this.selectionMode; }
            set { this.selectionMode = value; }
        }
       
        /// <summary>
        ///  Gets or sets the sata for how much items should be additional loaded when using the built-in virtualization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool IsAdditionalContentVisible
        {
            get { return (bool)this.GetValue(RadDiagramElement.IsAdditionalContentVisibleProperty); }
            // Writable only inside the class, through the property key.
            private set { this.SetValue(RadDiagramElement.IsAdditionalContentVisiblePropertyKey, value); }
        }

        /// <summary>
        /// Gets or sets whether a wpfdiagram should display a vertical scroll bar.
        /// </summary>
        public ScrollBarVisibility VerticalScrollbarVisibility
        {
            get
            {
                return this.verticalScrollbarVisibility;
            }
            set
            {
                this.verticalScrollbarVisibility = value;
            }
        }

        /// <summary>
        /// Gets or sets whether a wpfdiagram should display a horizontal scroll bar.
        /// </summary>
        public ScrollBarVisibility HorizontalScrollbarVisibility
        {
            get
            {
                return this.horizontalScrollbarVisibility;
            }
            set
            {
                this.horizontalScrollbarVisibility = value;
            }

        }

        /// <summary>
        /// If neither bar is set to Auto or Visible, only the visibility rules are applied and no
        /// ranges are recalculated. Otherwise the viewport is refreshed from the scroll panel,
        /// joined with the content bounds, and used as the scroll range.
        /// </summary>
        void IGraphInternal.UpdateScrollbars()
        {
            if (this.HorizontalScrollbarVisibility != ScrollBarVisibility.Auto &&
                this.VerticalScrollbarVisibility != ScrollBarVisibility.Auto &&
                this.HorizontalScrollbarVisibility != ScrollBarVisibility.Visible &&
                this.VerticalScrollbarVisibility != ScrollBarVisibility.Visible)
            {
                this.UpdateScrollBarVisibility();
                return;
            }

            var scrollBarSize = this.GetScrollBarsSize();

            // While this flag is set, the value-changed handlers return at once. This includes the
            // direct handler calls inside UpdateScrollBarDimensions, so resetting bar values here
            // does not move Position.
            this.suppressScrollBarValueChanged = true;
            
            Rect bounds = this.CalculateEnclosingBounds(true, true, true);
            if (bounds != Rect.Empty)
            {
                // Height is reduced by scrollBarSize.Width when the horizontal bar is visible, and
                // Width by scrollBarSize.Height when the vertical bar is visible. For example, a
                // 800x600 panel with 17 in Width yields a height of 583. No reduction happens when
                // the viewport is not larger than that size.
                this.viewport = new Rect(this.scrollPanel.ControlBoundingRectangle);

                if (viewport.Height > scrollBarSize.Width && this.horizontalScrollbar.Visibility == ElementVisibility.Visible)
                {
                    this.viewport.Height -= scrollBarSize.Width;
                }

                if (viewport.Width > scrollBarSize.Height && this.verticalScrollbar.Visibility == ElementVisibility.Visible)
                {
                    this.viewport.Width -= scrollBarSize.Height;
                }          

                // The union keeps the viewport inside the range, so the bars can still reach the
                // visible area even when the content is smaller than it or lies elsewhere.
                bounds = Utils.Union(bounds, this.viewport);
                this.UpdateScrollBarDimensions(bounds);                
            }
            else
            {
                // With no content bounds, each existing bar's Maximum drops to 0, and
                // UpdateScrollBarVisibility then decides whether it is shown.
                if (this.horizontalScrollbar != null)
                {
                    this.horizontalScrollbar.Maximum = 0;
                }

                if (this.verticalScrollbar != null)
                {
                    this.verticalScrollbar.Maximum = 0;
                }
            }                       

            this.UpdateScrollBarVisibility();
            this.suppressScrollBarValueChanged = false;
        }

        /// <summary>
        /// deltaScroll is OldValue minus NewValue. Moving from 100 to 140 gives -40, so
        /// TranslationY drops by 40. isScrollbarValueChanging is set while Position is assigned, so
        /// any UpdateScrollBarDimensions call made during that assignment returns at once.
        /// </summary>
        private void OnVerticalScrollbarValueChanged(object sender, EventArgs e)
        {
            if (this.suppressScrollBarValueChanged)
            {
                return;
            }

            ScrollEventArgs args = e as ScrollEventArgs;
            int deltaScroll = args.OldValue - args.NewValue;

            this.isScrollbarValueChanging = true;
            this.Position = new Point(this.transformationService.TranslationX, this.transformationService.TranslationY + deltaScroll);
            this.isScrollbarValueChanging = false;
            this.Invalidate();
        }

        private void OnHorizontalScrollbarValueChanged(object sender, EventArgs e)
        {
            if (this.suppressScrollBarValueChanged)
            {
                return;
            }

            // Follows the same rules as the vertical handler, on TranslationX. Both handlers
            // expect e to be a ScrollEventArgs.
            ScrollEventArgs args = e as ScrollEventArgs;

            this.isScrollbarValueChanging = true;
            int deltaScroll = args.OldValue - args.NewValue;
            this.Position = new Point(this.transformationService.TranslationX + deltaScroll, this.transformationService.TranslationY);
            this.isScrollbarValueChanging = false;
            this.Invalidate();
        }

        /// <summary>
        /// Maps rect onto each bar. Minimum is Left and Maximum is Right - 1: a rect from -50 to
        /// 950 gives -50..949. Returns at once while a scrollbar handler is changing Position.
        /// </summary>
        private void UpdateScrollBarDimensions(Rect rect)
        {
            if (isScrollbarValueChanging)
            {
                return;
            }
            var scrollBarSize = this.GetScrollBarsSize();

            if (this.horizontalScrollbar != null)
            {
                if (this.horizontalScrollbar.Visibility != ElementVisibility.Visible ||
                    this.scrollPanel.ControlBoundingRectangle.Width < scrollBarSize.Height)
                {
                    // A hidden bar, or a panel narrower than the bar's thickness, counts as zero
                    // thickness in the page sizes below.
                    scrollBarSize.Height = 0;
                }

                this.horizontalScrollbar.ClampValue = true;
                this.horizontalScrollbar.Minimum = (int)rect.Left;
                this.horizontalScrollbar.Maximum = (int)rect.Right - 1;

                // LargeChange is one page: the panel width minus the thickness. 800 - 17 gives
                // 783.
                this.horizontalScrollbar.LargeChange = this.scrollPanel.ControlBoundingRectangle.Width - scrollBarSize.Height;

                int oldValue = this.horizontalScrollbar.Value;
                // Value is reset to 0 and the handler is called by hand with the old value. When
                // this runs from UpdateScrollbars, suppressScrollBarValueChanged is set, so that
                // call returns without moving Position.
                this.horizontalScrollbar.Value = 0;
                this.OnHorizontalScrollbarValueChanged(this.horizontalScrollbar, new ScrollEventArgs(ScrollEventType.ThumbPosition, oldValue, horizontalScrollbar.Value));

                // SmallChange is a twentieth of the page, rounded up. 800 / 20 - 17 / 20 = 39.15,
                // which becomes 40.
                this.horizontalScrollbar.SmallChange = (int)Math.Ceiling(this.scrollPanel.ControlBoundingRectangle.Width / 20f - scrollBarSize.Height / 20f);
                this.horizontalScrollbar.InvalidateMeasure(true);
                this.horizontalScrollbar.UpdateLayout();
            }

            if (this.verticalScrollbar != null)
            {
                if (this.verticalScrollbar.Visibility != ElementVisibility.Visible ||
                    this.scrollPanel.ControlBoundingRectangle.Height < scrollBarSize.Width)
                {
                    scrollBarSize.Width = 0;
                }

                this.verticalScrollbar.ClampValue = true;
                this.verticalScrollbar.Minimum = (int)rect.Top;
                // Vertical range from Top to Bottom - 1, following the same rules as the
                // horizontal bar.
                this.verticalScrollbar.Maximum = (int)rect.Bottom - 1;

                this.verticalScrollbar.LargeChange = this.scrollPanel.ControlBoundingRectangle.Height - scrollBarSize.Width;

                int oldValue = this.verticalScrollbar.Value;
                this.verticalScrollbar.Value = 0;
                this.OnVerticalScrollbarValueChanged(this.verticalScrollbar, new ScrollEventArgs(ScrollEventType.ThumbPosition, oldValue, verticalScrollbar.Value));

                this.verticalScrollbar.SmallChange = (int)Math.Ceiling(this.scrollPanel.ControlBoundingRectangle.Height / 20f - scrollBarSize.Width / 20f);
                this.verticalScrollbar.InvalidateMeasure(true);
                this.verticalScrollbar.UpdateLayout();
            }
        }

        /// <summary>
        /// Puts the viewport start into the bars, truncating to int: 12.7 becomes 12. With
        /// suppressScrollBarValueChanged set, the handlers return at once if these assignments
        /// raise them, so Position is not moved back.
        /// </summary>
        private void UpdateScrollBarValues(Point startViewPort)
        {
            this.suppressScrollBarValueChanged = true;
            if (this.horizontalScrollbar != null)
            {
                this.horizontalScrollbar.Value = (int)startViewPort.X;
            }

            if (this.verticalScrollbar != null)
            {
                this.verticalScrollbar.Value = (int)startViewPort.Y;
            }

            this.suppressScrollBarValueChanged = false;
        }

        private void UpdateScrollBarVisibility()
        {
            var scrollBarSize = this.GetScrollBarsSize();

            // The thickness counts as zero when the bar is hidden or the panel is too small for
            // it. This makes the Auto test below compare the range against the page size alone.
            if (this.horizontalScrollbar.Visibility != ElementVisibility.Visible ||
                this.scrollPanel.ControlBoundingRectangle.Width < scrollBarSize.Height)
            {
                scrollBarSize.Height = 0;
            }

            if (this.verticalScrollbar.Visibility != ElementVisibility.Visible ||
                this.scrollPanel.ControlBoundingRectangle.Height < scrollBarSize.Width)
            {
                scrollBarSize.Width = 0;
            }

            if (this.horizontalScrollbar != null)
            {
                switch (this.HorizontalScrollbarVisibility)
                {
                    // Disabled and Hidden both collapse the bar. Visible always shows it. Any
                    // other value leaves it as it is.
                    case ScrollBarVisibility.Disabled:
                        if (this.horizontalScrollbar.Visibility != ElementVisibility.Collapsed)
                        {
                            this.horizontalScrollbar.Visibility = ElementVisibility.Collapsed;
                        }
                        break;
                    case ScrollBarVisibility.Auto:
                        // barVisible is true when the range fits in one page plus the thickness,
                        // and in that case the bar is collapsed. For example, Min 0, Max 999,
                        // LargeChange 783 and thickness 17: 999 is greater than 800, so the bar is
                        // shown. With Max 699 it is collapsed.
                        bool barVisible = this.horizontalScrollbar.Maximum - this.horizontalScrollbar.Minimum <= this.horizontalScrollbar.LargeChange + scrollBarSize.Height;
                        this.horizontalScrollbar.Visibility = barVisible ? ElementVisibility.Collapsed : ElementVisibility.Visible;
                        break;
                    case ScrollBarVisibility.Hidden:
                        if (this.horizontalScrollbar.Visibility != ElementVisibility.Collapsed)
                        {
                            this.horizontalScrollbar.Visibility = ElementVisibility.Collapsed;
                        }
                        break;
                    case ScrollBarVisibility.Visible:
                        if (this.horizontalScrollbar.Visibility != ElementVisibility.Visible)
                        {
                            this.horizontalScrollbar.Visibility = ElementVisibility.Visible;
                        }
                        break;
                    default:
                        break;
                }
            }

            if (this.verticalScrollbar != null)
            {
                switch (this.VerticalScrollbarVisibility)
                {
                    case ScrollBarVisibility.Disabled:
                        if (this.verticalScrollbar.Visibility != ElementVisibility.Collapsed)
                        {
                            this.verticalScrollbar.Visibility = ElementVisibility.Collapsed;
                        }
                        break;
                    case ScrollBarVisibility.Auto:
                        // Same Auto test for the vertical bar, using the height-based LargeChange
                        // and the vertical thickness.
                        bool barVisible = this.verticalScrollbar.Maximum - this.verticalScrollbar.Minimum <= this.verticalScrollbar.LargeChange + scrollBarSize.Width;
                        this.verticalScrollbar.Visibility = barVisible ? ElementVisibility.Collapsed : ElementVisibility.Visible;
                        break;
                    case ScrollBarVisibility.Hidden:
                        if (this.verticalScrollbar.Visibility != ElementVisibility.Collapsed)
                        {
                            this.verticalScrollbar.Visibility = ElementVisibility.Collapsed;
                        }
                        break;
                    case ScrollBarVisibility.Visible:
                        if (this.verticalScrollbar.Visibility != ElementVisibility.Visible)
                        {
                            this.verticalScrollbar.Visibility = ElementVisibility.Visible;
                        }
                        break;
                    default:
                        break;
                }
            }
        }       
    }

}
