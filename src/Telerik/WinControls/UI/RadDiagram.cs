namespace Telerik.WinControls.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Telerik.Windows.Diagrams.Core;
    using Telerik.WinControls.Design;
    using Telerik.WinControls.UI.Design;
    using Telerik.WinControls.UI.Diagrams;
    using Telerik.WinControls.UI.Diagrams.Primitives;
    using Point = Telerik.Windows.Diagrams.Core.Point;
    using Size = System.Drawing.Size;
    using Image = System.Drawing.Image;
    using Rectangle = System.Drawing.Rectangle;
    using SelectionMode = Telerik.Windows.Diagrams.Core.SelectionMode;

    /// <summary>
    /// RadDiagram enables you to create, organize and modify flowcharts, data flow diagrams, organization charts, family trees etc. 
    /// It ships with a flexible set of out-of-the-box shapes that can be easily connected with each other.
    /// </summary>
    [LicenseProvider(typeof(Telerik.Licensing.TelerikLicenseProvider))]
    [Designer("Telerik.WinControls.UI.Design.RadDiagramDesigner, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e")]
    [ComplexBindingProperties("DataSource")]
    [ToolboxItem(true)]
    [TelerikToolboxCategory("Diagram")]
    public class RadDiagram : RadControl, IPrintable
    {
        private RadDiagramElement diagramElement;
        private string serializedXml;
        private Rectangle prevClipRectangle;
        private RadDiagramPagesInfo info;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadDiagram" /> class.
        /// </summary>
        public RadDiagram()
        {
            // The whole control is repainted on resize, because the visible part of the diagram,
            // the grids and the scrollbars depend on the client size.
            this.ResizeRedraw = true;
            // All gesture types are enabled so touch input reaches the control.
            EnableGesture(GestureType.All);
        }

        /// <summary>
        /// Actually do the creation of the child items here.
        /// </summary>
        /// <param name="parent">The parent.</param>
        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            // Creation goes through the virtual factory, so a derived control can supply its own
            // element type. Until this runs, diagramElement is null, and every member that
            // forwards to it depends on this having happened.
            this.diagramElement = this.CreateDiagramElement();
            // The element must be in the root's children to be laid out, painted and to take part
            // in the element tree.
            this.RootElement.Children.Add(this.diagramElement);
        }

        /// <summary>
        /// When overriden, it creates the element that represents the diagram.
        /// </summary>
        protected virtual RadDiagramElement CreateDiagramElement()
        {
            // Overrides must return a non-null element, because the control forwards almost every
            // member to it without checking.
            return new RadDiagramElement();
        }

        /// <summary>
        /// Use BeginInit() to turn off processing that shouldn't occur while initializing your code.
        /// </summary>
        public override void BeginInit()
        {
            base.BeginInit();
            // This is paired with EndUpdate(true) in EndInit. Designer code sets the properties
            // between the two calls, so the element is updated once at the end instead of after
            // each assignment.
            this.diagramElement.BeginUpdate();
        }

        /// <summary>
        /// The EndInit method is called once all properties have been set to indicate that initialization is complete.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            // The element's update scope is closed only after the base has finished its own
            // EndInit. Every BeginInit must be matched by an EndInit, or the element stays in
            // update mode.
            this.diagramElement.EndUpdate(true);
        }

        /// <summary>
        /// This member overrides System.Windows.Forms.Control.IsInputKey(System.Windows.Forms.Keys).
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            // Plain and Shift-modified arrow keys are declared input keys, so they reach OnKeyDown
            // instead of being used by the form for focus navigation. Other combinations, such as
            // Ctrl with an arrow, fall through to the base decision.
            switch (keyData)
            {
                case Keys.Right:
                case Keys.Left:
                case Keys.Down:
                case Keys.Up:
                case Keys.Up | Keys.Shift:
                case Keys.Right | Keys.Shift:
                case Keys.Left | Keys.Shift:
                case Keys.Down | Keys.Shift:
                    return true;
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.KeyDown event.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Keys are not routed to the diagram while an element editor has focus. Arrows and
            // other keys then act on the editor's text instead of moving or changing diagram
            // items. base.OnKeyDown still runs first, so KeyDown subscribers see every key either
            // way.
            if (!DiagramElement.InputBehavior.IsElementEditor(this.Behavior.CurrentFocusedElement))
            {
                this.DiagramElement.CallOnKeyDown(e);
            }
        }

        /// <summary>
        /// Raises the MouseDown event.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The diagram's input behavior gets the mouse first. The base handler, which raises
            // the public MouseDown event, runs only when the diagram did not handle it.
            // Subscribers therefore do not see presses that the diagram consumed.
            bool handled = this.DiagramElement.InputBehavior.HandleMouseDown(e);
            if (!handled)
            {
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Raises the MouseMove event.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // As with MouseDown, the public MouseMove event is raised only for moves the diagram's
            // input behavior left unhandled.
            bool handled = this.DiagramElement.InputBehavior.HandleMouseMove(e);
            if (!handled)
            {
                base.OnMouseMove(e);
            }
        }

        /// <summary>
        /// Raises the MouseUp event.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // As with MouseDown, the public MouseUp event is raised only for releases the
            // diagram's input behavior left unhandled.
            bool handled = this.DiagramElement.InputBehavior.HandleMouseUp(e);
            if (!handled)
            {
                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// This member overrides System.Windows.Forms.Control.OnBindingContextChanged(System.EventArgs).
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Any exception from the base handler or from passing the binding context to the
            // element is discarded. If the base call throws, the element is not given the new
            // context and keeps its previous one.
            try
            {
                base.OnBindingContextChanged(e);
                // The element gets the control's BindingContext so its data layer resolves list
                // positions in the same context as the hosting form.
                this.DiagramElement.BindingContext = this.BindingContext;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.PaintBackground event.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Any change of the clip rectangle makes the whole control repaint, so a partial
            // repaint is followed by full ones. Invalidate() usually makes the next clip the full
            // client area, and the chain ends once two clips in a row are equal. For example,
            // after a 400x400 paint, a 50x50 clip is stored and invalidates. The next 400x400 clip
            // differs from the stored 50x50 and invalidates once more. The third 400x400 clip
            // matches and stops. Comparing against the stored rectangle is what keeps this from
            // invalidating on every paint.
            if (e.ClipRectangle != this.prevClipRectangle)
            {
                this.prevClipRectangle = e.ClipRectangle;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.VisibleChanged event.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Only the transition to visible triggers a refresh. Scrollbars, grids and connection
            // routing are brought up to date for the current size and settings after the control
            // was hidden.
            if (this.Visible)
            {
                this.ForceRefresh();
            }
        }

        /// <summary>
        /// Processes a change of the auto size value. Does nothing for this control.
        /// </summary>
        protected override void ProcessAutoSizeChanged(bool value)
        {
        }

        /// <summary>
        /// Indicates whether the text appears from right to left.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)]
        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }

            set
            {
                base.RightToLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the vertical scroll bar is displayed in the RadDiagram control.
        /// </summary>
        [DefaultValue(ScrollBarVisibility.Auto)]
        public ScrollBarVisibility VerticalScrollbarVisibility
        {
            get
            {
                return this.DiagramElement.VerticalScrollbarVisibility;
            }

            set
            {
                this.DiagramElement.VerticalScrollbarVisibility = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the horizontal scroll bar is displayed in the RadDiagram control.
        /// </summary>
        [DefaultValue(ScrollBarVisibility.Auto)]
        public ScrollBarVisibility HorizontalScrollbarVisibility
        {
            get
            {
                return this.DiagramElement.HorizontalScrollbarVisibility;
            }

            set
            {
                this.DiagramElement.HorizontalScrollbarVisibility = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="P:Telerik.WinControls.RadControl.Size" /> of the component will be adjusted to fit its contents.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Category("Layout")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }

            set
            {
                base.AutoSize = value;
            }
        }

        /// <summary>
        /// Gets the Diagram's background grid element.
        /// </summary>
        public virtual BackgroundGrid BackgroundGrid
        {
            get
            {
                return this.diagramElement.BackgroundGrid;
            }
        }

        /// <summary>
        /// Gets the Diagram's background page grid element.
        /// </summary>
        public virtual BackgroundPageGrid BackgroundPageGrid
        {
            get
            {
                return this.diagramElement.BackgroundPageGrid;
            }
        }

        /// <summary>
        /// Gets the default size.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                // The 400x400 default is scaled by the current DPI. For example, at 150% scaling
                // (144 DPI) the control starts at 600x600.
                return GetDpiScaledSize(new Size(400, 400));
            }
        }

        /// <summary>
        /// Gets or sets the underlying diagram element.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadDiagramElement DiagramElement
        {
            get
            {
                return this.diagramElement;
            }

            set
            {
                // The setter only replaces the reference that the forwarding members use. It does
                // not add the new element to RootElement's children or remove the old one. Event
                // handlers already attached stay on the previous element.
                this.diagramElement = value;
            }
        }

        #region New properties

        /// <summary>
        ///  Gets or sets the active tool.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MouseTool ActiveTool
        {
            get
            {
                return this.diagramElement.ActiveTool;
            }

            set
            {
                this.diagramElement.ActiveTool = value;
            }
        }

        /// <summary>
        /// Gets or sets the GraphSource position.
        /// </summary>
        public Point Position
        {
            get
            {
                // Point here is the diagram core type brought in by the alias at the top of the
                // file, not System.Drawing.Point.
                return this.DiagramElement.Position;
            }

            set
            {
                this.DiagramElement.Position = value;
            }
        }

        /// <summary>
        /// Gets or sets the connection bridge type.
        /// </summary>
        [DefaultValue(BridgeType.None)]
        public BridgeType ConnectionBridge
        {
            get
            {
                return this.DiagramElement.ConnectionBridge;
            }

            set
            {
                this.DiagramElement.ConnectionBridge = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to route the connectors.
        /// </summary>
        [DefaultValue(false)]
        public bool RouteConnections
        {
            get
            {
                return this.DiagramElement.RouteConnections;
            }

            set
            {
                this.DiagramElement.RouteConnections = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the line segments are rounded.
        /// </summary>
        [DefaultValue(false)]
        public bool ConnectionRoundedCorners
        {
            get
            {
                return this.DiagramElement.ConnectionRoundedCorners;
            }

            set
            {
                this.DiagramElement.ConnectionRoundedCorners = value;
            }
        }

        /// <summary>
        /// Gets or sets the zoom factor of the diagram.
        /// The valid range is larger than zero. One is the default value.
        /// </summary>
        [DefaultValue(1.0)]
        public double Zoom
        {
            get
            {
                return this.DiagramElement.Zoom;
            }

            set
            {
                // The value is passed through unchecked. Keeping it above zero is up to the caller
                // and the element, as the summary describes.
                this.DiagramElement.Zoom = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the information adorner - width and height.
        /// </summary>
        [DefaultValue(true)]
        public bool IsInformationAdornerVisible
        {
            get
            {
                return this.DiagramElement.IsInformationAdornerVisible;
            }

            set
            {
                this.DiagramElement.IsInformationAdornerVisible = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the diagram is automatically laid out.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoLayout
        {
            get
            {
                return this.DiagramElement.AutoLayout;
            }

            set
            {
                this.DiagramElement.AutoLayout = value;
            }
        }

        /// <summary>
        /// Gets the currently visible part of the graph underneath.
        /// </summary>
        public Rect Viewport
        {
            get
            {
                return this.DiagramElement.Viewport;
            }
        }

        /// <summary>
        /// Gets or sets the collection of all shapes in the diagram.
        /// </summary>
        [Browsable(false)]
        public ShapeCollection Shapes
        {
            get
            {
                return this.DiagramElement.Shapes;
            }
        }

        /// <summary>
        /// Gets all groups in the diagram.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<IGroup> Groups
        {
            get
            {
                return this.DiagramElement.Groups;
            }
        }

        /// <summary>
        /// Gets the collection of all connections in the diagram.
        /// </summary>
        [Browsable(false)]
        public ConnectionCollection Connections
        {
            get
            {
                return this.DiagramElement.Connections;
            }
        }

        /// <summary>
        /// Gets access to the main properties, like the size and base units.
        /// </summary>
        [Browsable(false)]
        public DiagramMetadata Metadata
        {
            get
            {
                return this.DiagramElement.Metadata;
            }
        }

        /// <summary>
        /// Gets the snap on the X.
        /// </summary>
        [DefaultValue(20)]
        public int SnapX
        {
            get
            {
                return this.DiagramElement.SnapX;
            }

            set
            {
                this.DiagramElement.SnapX = value;
            }
        }

        /// <summary>
        ///  Gets or sets the snap on the Y.
        /// </summary>
        [DefaultValue(20)]
        public int SnapY
        {
            get
            {
                return this.DiagramElement.SnapY;
            }

            set
            {
                this.DiagramElement.SnapY = value;
            }
        }

        /// <summary>
        ///  Gets or sets a value indicating whether to snap to the grid.
        /// </summary>
        [DefaultValue(true)]
        public bool IsSnapToGridEnabled
        {
            get
            {
                return this.DiagramElement.IsSnapToGridEnabled;
            }

            set
            {
                this.DiagramElement.IsSnapToGridEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to snap to the items.
        /// </summary>
        [DefaultValue(true)]
        public bool IsSnapToItemsEnabled
        {
            get
            {
                return this.DiagramElement.IsSnapToItemsEnabled;
            }

            set
            {
                this.DiagramElement.IsSnapToItemsEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the background is visible.
        /// </summary>
        [DefaultValue(true)]
        public bool IsBackgroundSurfaceVisible
        {
            get
            {
                return this.DiagramElement.IsBackgroundSurfaceVisible;
            }

            set
            {
                this.DiagramElement.IsBackgroundSurfaceVisible = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the mouse is captured.
        /// </summary>
        [DefaultValue(false)]
        public bool IsMouseCaptured
        {
            get
            {
                return this.DiagramElement.IsMouseCaptured;
            }

            set
            {
                this.DiagramElement.IsMouseCaptured = value;
            }
        }

        /// <summary>
        /// Gets or sets whether rotation is enabled.
        /// </summary>
        [DefaultValue(true)]
        public bool IsRotationEnabled
        {
            get
            {
                return this.DiagramElement.IsRotationEnabled;
            }

            set
            {
                this.DiagramElement.IsRotationEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets whether resizing is enabled.
        /// </summary>
        [DefaultValue(true)]
        public bool IsResizingEnabled
        {
            get
            {
                return this.DiagramElement.IsResizingEnabled;
            }

            set
            {
                this.DiagramElement.IsResizingEnabled = value;
            }
        }

        /// <summary>
        ///  Gets or sets a value indicating whether editing is enabled.
        /// </summary>
        [DefaultValue(true)]
        public bool IsEditable
        {
            get
            {
                return this.DiagramElement.IsEditable;
            }

            set
            {
                this.DiagramElement.IsEditable = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether dragging is enabled.
        /// </summary>
        [DefaultValue(true)]
        public bool IsDraggingEnabled
        {
            get
            {
                return this.DiagramElement.IsDraggingEnabled;
            }

            set
            {
                this.DiagramElement.IsDraggingEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether panning is enabled.
        /// </summary>
        [DefaultValue(true)]
        public bool IsPanEnabled
        {
            get
            {
                return this.DiagramElement.IsPanEnabled;
            }

            set
            {
                this.DiagramElement.IsPanEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets whether zooming by the mouse wheel is enable.
        /// </summary>
        [DefaultValue(true)]
        public bool IsZoomEnabled
        {
            get
            {
                return this.DiagramElement.IsZoomEnabled;
            }

            set
            {
                this.DiagramElement.IsZoomEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the connection's ends can be handled.
        /// </summary>
        [DefaultValue(true)]
        public bool IsConnectorsManipulationEnabled
        {
            get
            {
                return this.DiagramElement.IsConnectorsManipulationEnabled;
            }

            set
            {
                this.DiagramElement.IsConnectorsManipulationEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the manipulation adorner is visible.
        /// </summary>
        [DefaultValue(true)]
        public bool IsManipulationAdornerVisible
        {
            get
            {
                return this.DiagramElement.IsManipulationAdornerVisible;
            }

            set
            {
                this.DiagramElement.IsManipulationAdornerVisible = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable delete.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowDelete
        {
            get
            {
                return this.DiagramElement.AllowDelete;
            }

            set
            {
                this.DiagramElement.AllowDelete = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable cut.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowCut
        {
            get
            {
                return this.DiagramElement.AllowCut;
            }

            set
            {
                this.DiagramElement.AllowCut = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable copy.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowCopy
        {
            get
            {
                return this.DiagramElement.AllowCopy;
            }

            set
            {
                this.DiagramElement.AllowCopy = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to allow paste.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowPaste
        {
            get
            {
                return this.DiagramElement.AllowPaste;
            }

            set
            {
                this.DiagramElement.AllowPaste = value;
            }
        }

        /// <summary>
        /// Gets or sets the graph source.
        /// </summary>
        [DefaultValue(null)]
        public IGraphSource GraphSource
        {
            get
            {
                return this.DiagramElement.GraphSource;
            }

            set
            {
                this.DiagramElement.GraphSource = value;
            }
        }

        /// <summary>
        ///  Gets or sets the display member path - json or xml element.
        /// </summary>
        [DefaultValue("")]
        public string DisplayMemberPath
        {
            get
            {
                return this.DiagramElement.DisplayMemberPath;
            }

            set
            {
                this.DiagramElement.DisplayMemberPath = value;
            }
        }

        /// <summary>
        /// Gets or sets  a value indicating whether items map in the rectangle selection.
        /// </summary>
        [DefaultValue(RectSelectionMode.Partial)]
        public RectSelectionMode RectSelectionMode
        {
            get
            {
                return this.DiagramElement.RectSelectionMode;
            }

            set
            {
                this.DiagramElement.RectSelectionMode = value;
            }
        }

        /// <summary>
        /// Gets the items generator.
        /// </summary>
        public IContainerGenerator<RadDiagramItem> ContainerGenerator
        {
            get
            {
                return this.DiagramElement.ContainerGenerator;
            }
        }

        /// <summary>
        /// Gets the undo redo service.
        /// </summary>
        public IUndoRedoService UndoRedoService
        {
            get
            {
                return this.DiagramElement.UndoRedoService;
            }
        }

        /// <summary>
        /// Gets the routing service.
        /// </summary>
        public IRoutingService RoutingService
        {
            get
            {
                return this.DiagramElement.RoutingService;
            }
        }

        /// <summary>
        /// Gets the selected items.
        /// </summary>
        public IEnumerable<IDiagramItem> SelectedItems
        {
            get
            {
                return this.DiagramElement.SelectedItems;
            }
        }

        /// <summary>
        /// Gets the service locator.
        /// </summary>
        public IServiceLocator ServiceLocator
        {
            get
            {
                return this.DiagramElement.ServiceLocator;
            }
        }

        /// <summary>
        /// Gets or sets the selected item. When set to null does deselect all selected items.
        /// </summary>
        [DefaultValue(null)]
        public object SelectedItem
        {
            get
            {
                return this.DiagramElement.SelectedItem;
            }

            set
            {
                this.DiagramElement.SelectedItem = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected index.
        /// </summary>
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            get
            {
                // When nothing is selected, or the selected object is not a RadElement, IndexOf
                // receives null. The result for that case comes from the item collection.
                return this.Items.IndexOf(this.SelectedItem as RadElement);
            }

            set
            {
                // Only an index inside the item range selects an item. An index equal to or above
                // Count is ignored and the selection stays as it was. For example, with 3 items,
                // setting 5 changes nothing.
                if (value >= 0 && value < this.Items.Count)
                {
                    this.SelectedItem = this.Items[value];
                }
                else if (value < 0)
                {
                    this.SelectedItem = null;
                }
            }
        }

        /// <summary>
        /// Gets the selection bounds.
        /// </summary>
        public Rect SelectionBounds
        {
            get
            {
                return this.DiagramElement.SelectionBounds;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating how the selection is done - single, multiple or extended.
        /// </summary>
        [DefaultValue(SelectionMode.Single)]
        public SelectionMode SelectionMode
        {
            get
            {
                return this.DiagramElement.SelectionMode;
            }

            set
            {
                this.DiagramElement.SelectionMode = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the settings pane is visible.
        /// </summary>
        [DefaultValue(true)]
        [Description("Hide or Show the Settings pane button.")]
        public bool IsSettingsPaneEnabled
        {
            get
            {
                return this.DiagramElement.IsSettingsPaneEnabled;
            }

            set
            {
                this.DiagramElement.IsSettingsPaneEnabled = value;
            }
        }

        #endregion

        #region Data Binding

        /// <summary>
        /// Gets or sets the connection source connector member.
        /// </summary>
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Description("Gets or sets the links data member. ")]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("Data")]
        public string ConnectionSourceConnectorMember
        {
            get
            {
                // All data binding members are stored on the element's data layer. The control
                // keeps no copy, so getters reflect the data layer's current values.
                return this.DiagramElement.DataLayer.ConnectionSourceConnectorMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ConnectionSourceConnectorMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the connection target connector member.
        /// </summary>
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Description("Gets or sets the links data member. ")]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("Data")]
        public string ConnectionTargetConnectorMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ConnectionTargetConnectorMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ConnectionTargetConnectorMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the connection target capType member.
        /// </summary>
        [Category("Data")]
        [Browsable(true)]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Description("Gets or sets the links data member. ")]
        public string ConnectionTargetCapTypeMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ConnectionTargetCapTypeMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ConnectionTargetCapTypeMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the connection source capType member.
        /// </summary>
        [Category("Data")]
        [DefaultValue("")]
        [Browsable(true)]
        [Description("Gets or sets the links data member. ")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string ConnectionSourceCapTypeMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ConnectionSourceCapTypeMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ConnectionSourceCapTypeMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the connection text member.
        /// </summary>
        [Category("Data")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Browsable(true)]
        [Description("Gets or sets the links data member. ")]
        public string ConnectionTextMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ConnectionTextMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ConnectionTextMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the connection target shape id member.
        /// </summary>
        [Browsable(true)]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [DefaultValue("")]
        [Description("Gets or sets the links data member. ")]
        [Category("Data")]
        public string ConnectionTargetShapeIdMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ConnectionTargetShapeIdMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ConnectionTargetShapeIdMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the connection source shape id member.
        /// </summary>
        [Category("Data")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Browsable(true)]
        [Description("Gets or sets the ConnectionSourceShapeId member. ")]
        public string ConnectionSourceShapeIdMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ConnectionSourceShapeIdMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ConnectionSourceShapeIdMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the shape data member.
        /// </summary>
        [Browsable(true)]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Category("Data")]
        [Description("Gets or sets the ShapeDataMember.")]
        public string ShapeDataMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ShapeDataMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ShapeDataMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the connection data member.
        /// </summary>
        [Category("Data")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Browsable(true)]
        [Description("Gets or sets the links data member. ")]
        public string ConnectionDataMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ConnectionDataMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ConnectionDataMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the shape text member.
        /// </summary>
        [Browsable(true)]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Description("Gets or sets the Text data member. ")]
        [DefaultValue("")]
        [Category("Data")]
        public string ShapeTextMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ShapeTextMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ShapeTextMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the shape id member.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Description("Gets or sets the Text data member. ")]
        [DefaultValue("")]
        public string ShapeIdMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ShapeIdMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ShapeIdMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the shape x member.
        /// </summary>
        [Description("Gets or sets the Text data member. ")]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("Data")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string ShapeXMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ShapeXMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ShapeXMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the shape y member.
        /// </summary>
        [Category("Data")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [DefaultValue("")]
        [Description("Gets or sets the Text data member. ")]
        [Browsable(true)]
        public string ShapeYMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ShapeYMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ShapeYMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the shape height member.
        /// </summary>
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Description("Gets or sets the Text data member. ")]
        [Category("Data")]
        [Browsable(true)]
        public string ShapeHeightMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ShapeHeightMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ShapeHeightMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the shape width member.
        /// </summary>
        [DefaultValue("")]
        [Category("Data")]
        [Browsable(true)]
        [Description("Gets or sets the Text data member. ")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string ShapeWidthMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ShapeWidthMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ShapeWidthMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the shape type member.
        /// </summary>
        [DefaultValue("")]
        [Browsable(true)]
        [Description("Gets or sets the Text data member. ")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Category("Data")]
        public string ShapeTypeMember
        {
            get
            {
                return this.DiagramElement.DataLayer.ShapeTypeMember;
            }

            set
            {
                this.DiagramElement.DataLayer.ShapeTypeMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the data source assigned to the RadDiagram control.
        /// </summary>
        /// <returns>Data source for the control. The default value is a null reference.</returns>
		[RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(null)]
        [Category("Data")]
        [AttributeProvider(typeof(IListSource))]
        [Description("Gets or sets the data source.")]
        public object DataSource
        {
            get
            {
                // The data source is held by the data layer. Setting it here is the same as
                // setting DiagramElement.DataLayer.DataSource.
                return this.DiagramElement.DataLayer.DataSource;
            }

            set
            {
                this.DiagramElement.DataLayer.DataSource = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the GraphSource is data bound.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDataBound
        {
            get
            {
                // This only reports the data layer's state. It is read-only because binding is
                // established through DataSource and the member properties.
                return this.DiagramElement.DataLayer.IsDataBound;
            }
        }

        #endregion

        /// <summary>
        /// Generates an image containing a snapshot of the control.
        /// </summary>
        public Image ExportToImage()
        {
            return this.diagramElement.ExportToImage();
        }

        /// <summary>
        /// Pans the diagram to the specified position.
        /// </summary>
        public virtual void PanToPosition(Point newPosition)
        {
            this.DiagramElement.PanToPosition(newPosition);
        }

        /// <summary>
        /// Performs a zoom in.
        /// </summary>
        /// <param name="factor">The factor (positive value) by which the diagram is zoomed.</param>
        /// <param name="targetPoint">The point (if specified) around which the graph is zoomed.</param>
        public virtual void ZoomIn(double? factor = null, Point? targetPoint = null)
        {
            this.diagramElement.ZoomIn(factor, targetPoint);
        }

        /// <summary>
        /// Performs a zoom out.
        /// </summary>
        /// <param name="factor">The factor (positive value) by which the diagram is zoomed.</param>
        /// <param name="targetPoint">The point (if specified) around which the graph is zoomed.</param>
        public virtual void ZoomOut(double? factor = null, Point? targetPoint = null)
        {
            this.diagramElement.ZoomOut(factor, targetPoint);
        }

        /// <summary>
        /// Writes the serialized graph source to a file with the specified file name.
        /// </summary>
        /// <param name="fileName">The target file name.</param>
        public void SaveToFile(string fileName)
        {
            this.DiagramElement.SaveToFile(fileName);
        }

        /// <summary>
        /// Loads the graph source from a file with the specified file name.
        /// </summary>
        /// <param name="fileName">The target file name.</param>
        public void LoadFromFile(string fileName)
        {
            this.DiagramElement.LoadFromFile(fileName);
        }

        /// <summary>
        /// Gets the items of the diagram.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("Data")]
        public DiagramItemCollection Items
        {
            get
            {
                return this.DiagramElement.Items;
            }
        }

        /// <summary>
        /// Gets or sets the serialized diagram and loads it when set.
        /// </summary>
        [DefaultValue(null)]
        public string SerializedXml
        {
            get
            {
                return this.serializedXml;
            }

            set
            {
                // The field keeps the string exactly as assigned, and the getter returns it. It is
                // not refreshed when the diagram is edited afterwards; Save() produces the current
                // state.
                this.serializedXml = value;
                // Items are cleared on every assignment, before anything is loaded, so the new
                // diagram replaces the old one instead of being merged into it. Assigning null, an
                // empty string or a whitespace-only string leaves an empty diagram and loads
                // nothing.
                this.Items.Clear();
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // This parses the stored field, which at this point is the same string as
                    // value.
                    this.diagramElement.Load(this.serializedXml);
                }
            }
        }

        /// <summary>
        /// Performs immediate and animated layout.
        /// </summary>
        public void SetLayout(LayoutType type = LayoutType.Sugiyama, object settings = null)
        {
            this.DiagramElement.SetLayout(type, settings);
        }

        /// <summary>
        /// Performs layout in an asynchronous manner.
        /// </summary>
        public void LayoutAsync(LayoutType type = LayoutType.Sugiyama, object settings = null)
        {
            this.DiagramElement.LayoutAsync(type, settings);
        }

        /// <summary>
        /// Adds a new connection between the specified shapes.
        /// </summary>
        public IConnection AddConnection(IShape source, IShape target, bool isUndoable = false)
        {
            return this.DiagramElement.AddConnection(source, target, isUndoable);
        }

        /// <summary>
        /// Adds a new gliding connection between the specified shapes.
        /// </summary>
        public IConnection AddGlidingConnection(IShape source, IShape target, bool isUndoable = false)
        {
            return this.DiagramElement.AddGlidingConnection(source, target, isUndoable);
        }

        /// <summary>
        /// Adds a new connection between the specified shapes.
        /// </summary>
        public IConnection AddConnection(IShape source, IShape target, string connectorsPosition, bool isUndoable = false)
        {
            return this.DiagramElement.AddConnection(source, target, connectorsPosition, isUndoable);
        }

        /// <summary>
        /// Adds a new connection between the specified shapes.
        /// </summary>
        public IConnection AddConnection(IShape source, IShape target, string sourceConnector, string targetConnector, bool isUndoable = false)
        {
            return this.DiagramElement.AddConnection(source, target, sourceConnector, targetConnector, isUndoable);
        }

        /// <summary>
        /// Adds a new connection between the specified points.
        /// </summary>
        public IConnection AddConnection(Point startPoint, Point endPoint, bool isUndoable = false)
        {
            return this.DiagramElement.AddConnection(startPoint, endPoint, isUndoable);
        }

        /// <summary>
        /// Adds the specified new connection.
        /// </summary>
        public IConnection AddConnection(IConnection connection, bool isUndoable = false)
        {
            return this.DiagramElement.AddConnection(connection, isUndoable);
        }

        /// <summary>
        /// Adds a new shape.
        /// Usually the content is a string, but may also be a UI element, if a template is defined.
        /// </summary>
        public IShape AddShape(object content, Geometry geometry = null, Point? position = null, bool isUndoable = false)
        {
            return this.DiagramElement.AddShape(content, geometry, position, isUndoable);
        }

        /// <summary>
        /// Adds the specified new shape.
        /// </summary>
        public IShape AddShape(IShape shape, Point? position = null, bool isUndoable = false)
        {
            return this.DiagramElement.AddShape(shape, position, isUndoable);
        }

        /// <summary>
        /// Main Deserialize method of the GraphSource instance.
        /// </summary>
        public virtual void Deserialize(SerializationInfo info)
        {
            this.DiagramElement.Deserialize(info);
        }

        /// <summary>
        /// Main Serialize method of the GraphSource instance.
        /// </summary>
        public virtual SerializationInfo Serialize()
        {
            return this.DiagramElement.Serialize();
        }

        /// <summary>
        /// Removes the connection.
        /// </summary>
        public void RemoveConnection(IConnection connection, bool isUndoable = false)
        {
            this.DiagramElement.RemoveConnection(connection, isUndoable);
        }

        /// <summary>
        /// Removes the shape.
        /// </summary>
        public void RemoveShape(IShape shape, bool isUndoable = false)
        {
            this.DiagramElement.RemoveShape(shape, isUndoable);
        }

        /// <summary>
        /// Aligns the specified shapes accordingly to the specified direction.
        /// </summary>
        public void Align(Alignment alignment, IEnumerable<IShape> shapes)
        {
            this.DiagramElement.Align(alignment, shapes);
        }

        /// <summary>
        /// Snaps the specified shapes to their neighbours.
        /// </summary>
        /// <param name="shapes">Specifies the shapes to be snapped.</param>
        public void Snap(IEnumerable<IShape> shapes)
        {
            this.DiagramElement.Snap(shapes);
        }

        /// <summary>
        /// Clears the diagram.
        /// </summary>
        public void Clear()
        {
            this.DiagramElement.Clear();
            // The control is invalidated after the element has changed, so the result is painted
            // without waiting for another repaint request. Clear and the clipboard, undo, redo,
            // z-order and selection methods below follow the same order.
            this.Invalidate();
        }

        /// <summary>
        /// Cut the current selection and put it to the clipboard.
        /// </summary>
        [DebuggerStepThrough]
        public new void Cut()
        {
            // Because of the DebuggerStepThrough attribute, the debugger steps over this method
            // instead of into it.
            this.DiagramElement.Cut();
            this.Invalidate();
        }

        /// <summary>
        /// Copies the current selection to the clipboard.
        /// </summary>
        public new void Copy()
        {
            this.DiagramElement.Copy();
            this.Invalidate();
        }

        /// <summary>
        /// Executes a Delete command.
        /// </summary>
        public new virtual void Delete()
        {
            this.DiagramElement.Delete();
            this.Invalidate();
        }

        /// <summary>
        /// Executes a Paste command.
        /// </summary>
        public new virtual void Paste()
        {
            this.DiagramElement.Paste();
            this.Invalidate();
        }

        /// <summary>
        /// Performs the undo service operation.
        /// </summary>
        public void Undo()
        {
            this.DiagramElement.Undo();
            this.Invalidate();
        }

        /// <summary>
        /// Performs the redo service operation.
        /// </summary>
        public void Redo()
        {
            this.DiagramElement.Redo();
            this.Invalidate();
        }

        /// <summary>
        /// Increases the z-index of the designated items.
        /// </summary>
        /// <param name="items">The selectable diagram items (such as shapes, connections, groups).</param>
        /// <param name="isUndoable">Obsolete - phased out.</param>
        public void BringForward(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            this.DiagramElement.BringForward(items, isUndoable);
            this.Invalidate();
        }

        /// <summary>
        /// Sets the z-index of the designated items to the maximum allowed.
        /// </summary>
        /// <param name="items">The selectable diagram items (such as shapes, connections, groups).</param>
        /// <param name="isUndoable">Obsolete - phased out.</param>
        public void BringToFront(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            this.DiagramElement.BringToFront(items, isUndoable);
            this.Invalidate();
        }

        /// <summary>
        /// Decreases the z-index of the designated items.
        /// </summary>
        /// <param name="items">The selectable diagram items (such as shapes, connections, groups).</param>
        /// <param name="isUndoable">Obsolete - phased out.</param>
        public void SendBackward(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            this.DiagramElement.SendBackward(items, isUndoable);
            this.Invalidate();
        }

        /// <summary>
        /// Sets the z-index of the designated items to the minimum allowed.
        /// </summary>
        /// <param name="items">The selectable diagram items (such as shapes, connections, groups).</param>
        /// <param name="isUndoable">Obsolete - phased out.</param>
        public void SendToBack(IEnumerable<IDiagramItem> items, bool isUndoable = true)
        {
            this.DiagramElement.SendToBack(items, isUndoable);
            this.Invalidate();
        }

        /// <summary>
        /// Places the specified items into a group.
        /// </summary>
        public IGroup Group(string groupName = null, params IGroupable[] items)
        {
            // This overload always passes false for isUndoable. Use the overload with the bool
            // argument to request an undoable grouping.
            return this.DiagramElement.Group(groupName, false, items);
        }

        /// <summary>
        /// Places the specified items into a group.
        /// </summary>
        public IGroup Group(string groupName = null, bool isUndoable = false, params IGroupable[] items)
        {
            return this.DiagramElement.Group(groupName, isUndoable, items);
        }

        /// <summary>
        /// Ungroups the specified groups.
        /// </summary>
        public void Ungroup(params IGroup[] groups)
        {
            // This overload always passes false for isUndoable. Use the overload with the bool
            // argument to request an undoable ungrouping.
            this.DiagramElement.Ungroup(false, groups);
        }

        /// <summary>
        /// Ungroups the specified groups.
        /// </summary>
        public void Ungroup(bool isUndoable, params IGroup[] groups)
        {
            this.DiagramElement.Ungroup(isUndoable, groups);
        }

        /// <summary>
        /// Initiates batch transformation in an atomic operation.
        /// </summary>
        public DiagramLayoutState BeginBatchTransformation()
        {
            return this.DiagramElement.BeginBatchTransformation();
        }

        /// <summary>
        /// Commits the transformation occurred. All the operations between initialState and finalState are aggregated to a single one.
        /// </summary>
        public void CommitBatchTransformation(DiagramLayoutState initialState, DiagramLayoutState finalState, bool animate = false, bool execute = true, LayoutType type = LayoutType.Sugiyama, object settings = null)
        {
            // Both layout states come from the caller. initialState is normally the value returned
            // by BeginBatchTransformation, and the changes in between are committed as one
            // operation.
            this.DiagramElement.CommitBatchTransformation(initialState, finalState, animate, execute, type, settings);
        }

        /// <summary>
        /// Selects all selectable items in the diagram.
        /// </summary>
        public void SelectAll()
        {
            this.DiagramElement.SelectAll();
            this.Invalidate();
        }

        /// <summary>
        /// Deselects all items.
        /// </summary>
        public void DeselectAll()
        {
            this.DiagramElement.DeselectAll();
            this.Invalidate();
        }

        /// <summary>
        /// Saves the current diagram.
        /// </summary>
        public string Save()
        {
            return this.DiagramElement.Save();
        }

        /// <summary>
        /// Loads the diagram at the specified serialization value.
        /// </summary>
        /// <param name="serializationValue">The serialization value (which is the JSON/XML).</param>
        public void Load(string serializationValue)
        {
            this.DiagramElement.Load(serializationValue);
        }

        /// <summary>
        /// Forces the refreshing of grid (visible and page grid).
        /// </summary>
        public void ForceRefresh()
        {
            // The element is used through its IGraphInternal interface only to reach
            // UpdateScrollbars. Scrollbars are updated before the grids are refreshed.
            IGraphInternal inner = this.diagramElement;
            inner.UpdateScrollbars();
            this.BackgroundGrid.Refresh(true);
            this.BackgroundPageGrid.Refresh(true);
            // Every connection's Route is overwritten with the diagram-wide RouteConnections
            // value. A Route set on a single connection is therefore lost on each refresh,
            // including the one run when the control becomes visible.
            this.diagramElement.Connections.ForEach(connection => connection.Route = this.diagramElement.RouteConnections);
        }

        /// <summary>
        /// Determines whether the specified item is in the viewport.
        /// </summary>
        /// <returns><c>true</c> if the item is in the viewport, <c>false</c> otherwise.</returns>
        public bool IsInViewport(IDiagramItem item)
        {
            return this.DiagramElement.IsInViewport(item);
        }

        #region Events

        /// <summary>
        /// Occurs after an Item is databound.
        /// </summary>
        [Description("Occurs after an Item is databound.")]
        [Category("Data")]
        public event DiagramItemDataBindingEventHandler ItemDataBound
        {
            add
            {
                // Item data binding is raised by the element's data layer. Handlers are attached
                // there directly, so they stay with that data layer.
                this.DiagramElement.DataLayer.ItemDataBound += value;
            }

            remove
            {
                this.DiagramElement.DataLayer.ItemDataBound -= value;
            }
        }

        /// <summary>
        /// Occurs when the selection bounds are changed.
        /// </summary>
        public event EventHandler SelectionBoundsChanged
        {
            add
            {
                // Diagram events are stored on the element, not on the control. Adding or removing
                // a handler here is the same as doing it on DiagramElement. Handlers attached
                // before DiagramElement is replaced stay on the old element.
                this.DiagramElement.SelectionBoundsChanged += value;
            }

            remove
            {
                this.DiagramElement.SelectionBoundsChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when the visual children of the diagram are changed.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler VisualChildrenChanged
        {
            add
            {
                this.DiagramElement.VisualChildrenChanged += value;
            }

            remove
            {
                this.DiagramElement.VisualChildrenChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when items are changed in any way.
        /// </summary>
        public event EventHandler<DiagramItemsChangedEventArgs> ItemsChanged
        {
            add
            {
                this.DiagramElement.ItemsChanged += value;
            }

            remove
            {
                this.DiagramElement.ItemsChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when items are about to be changed.
        /// </summary>
        public event EventHandler<DiagramItemsChangingEventArgs> ItemsChanging
        {
            add
            {
                this.DiagramElement.ItemsChanging += value;
            }

            remove
            {
                this.DiagramElement.ItemsChanging -= value;
            }
        }

        /// <summary>
        /// Occurs when the groups are changed.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler<DiagramItemsChangedEventArgs> GroupsChanged
        {
            add
            {
                this.DiagramElement.GroupsChanged += value;
            }

            remove
            {
                this.DiagramElement.GroupsChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when the diagram is finished with its deserialization.
        /// </summary>
        public event RoutedEventHandler Deserialized
        {
            add
            {
                this.DiagramElement.Deserialized += value;
            }

            remove
            {
                this.DiagramElement.Deserialized -= value;
            }
        }

        /// <summary>
        /// Occurs when the diagram is finished with its serialization.
        /// </summary>
        public event RoutedEventHandler Serialized
        {
            add
            {
                this.DiagramElement.Serialized += value;
            }

            remove
            {
                this.DiagramElement.Serialized -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape is clicked.
        /// </summary>
        public event EventHandler<ShapeRoutedEventArgs> ShapeClicked
        {
            add
            {
                this.DiagramElement.ShapeClicked += value;
            }

            remove
            {
                this.DiagramElement.ShapeClicked -= value;
            }
        }

        /// <summary>
        /// Occurs when a connection is clicked.
        /// </summary>
        public event EventHandler<GenericEventArgs<IConnection>> ConnectionClicked
        {
            add
            {
                this.DiagramElement.ConnectionClicked += value;
            }

            remove
            {
                this.DiagramElement.ConnectionClicked -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape is double clicked.
        /// </summary>
        public event EventHandler<ShapeRoutedEventArgs> ShapeDoubleClicked
        {
            add
            {
                this.DiagramElement.ShapeDoubleClicked += value;
            }

            remove
            {
                this.DiagramElement.ShapeDoubleClicked -= value;
            }
        }

        /// <summary>
        /// Occurs when the metadata is serialized.
        /// </summary>
        public event EventHandler<SerializationInfoEventArgs> MetadataSerialized
        {
            add
            {
                this.DiagramElement.MetadataSerialized += value;
            }

            remove
            {
                this.DiagramElement.MetadataSerialized -= value;
            }
        }

        /// <summary>
        /// Occurs when the metadata is deserialized.
        /// </summary>
        public event EventHandler<SerializationInfoEventArgs> MetadataDeserialized
        {
            add
            {
                this.DiagramElement.MetadataDeserialized += value;
            }

            remove
            {
                this.DiagramElement.MetadataDeserialized -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape has been serialized.
        /// </summary>
        public event EventHandler<SerializationEventArgs<IShape>> ShapeSerialized
        {
            add
            {
                this.DiagramElement.ShapeSerialized += value;
            }

            remove
            {
                this.DiagramElement.ShapeSerialized -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape has been deserialized.
        /// </summary>
        public event EventHandler<SerializationEventArgs<IShape>> ShapeDeserialized
        {
            add
            {
                this.DiagramElement.ShapeDeserialized += value;
            }

            remove
            {
                this.DiagramElement.ShapeDeserialized -= value;
            }
        }

        /// <summary>
        /// Occurs when a connection has been serialized.
        /// </summary>
        public event EventHandler<SerializationEventArgs<IConnection>> ConnectionSerialized
        {
            add
            {
                this.DiagramElement.ConnectionSerialized += value;
            }

            remove
            {
                this.DiagramElement.ConnectionSerialized -= value;
            }
        }

        /// <summary>
        /// Occurs when a connection has been deserialized.
        /// </summary>
        public event EventHandler<SerializationEventArgs<IConnection>> ConnectionDeserialized
        {
            add
            {
                this.DiagramElement.ConnectionDeserialized += value;
            }

            remove
            {
                this.DiagramElement.ConnectionDeserialized -= value;
            }
        }

        /// <summary>
        /// Occurs when a command (intercepted by the command service) has ben executed.
        /// </summary>
        public event EventHandler<CommandEventArgs> CommandExecuted
        {
            add
            {
                this.DiagramElement.CommandExecuted += value;
            }

            remove
            {
                this.DiagramElement.CommandExecuted -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape is about to be resized.
        /// </summary>
        public event EventHandler<ResizeRoutedEventArgs> PreviewResize
        {
            add
            {
                this.DiagramElement.PreviewResize += value;
            }

            remove
            {
                this.DiagramElement.PreviewResize -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape is being resized.
        /// </summary>
        public event EventHandler<ResizingEventArgs> Resize
        {
            add
            {
                this.DiagramElement.Resize += value;
            }

            remove
            {
                this.DiagramElement.Resize -= value;
            }
        }

        /// <summary>
        /// Occurs when the pan is about to be done.
        /// </summary>
        public event EventHandler<PositionChangedRoutedEventArgs> PreviewPan
        {
            add
            {
                this.DiagramElement.PreviewPan += value;
            }

            remove
            {
                this.DiagramElement.PreviewPan -= value;
            }
        }

        /// <summary>
        /// Occurs when the connector activation is changed.
        /// </summary>
        public event EventHandler<ConnectorActivationChangedEventArgs> ConnectorActivationChanged
        {
            add
            {
                this.DiagramElement.ConnectorActivationChanged += value;
            }

            remove
            {
                this.DiagramElement.ConnectorActivationChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when a pan is executed.
        /// </summary>
        public event EventHandler<PositionChangedRoutedEventArgs> Pan
        {
            add
            {
                this.DiagramElement.Pan += value;
            }

            remove
            {
                this.DiagramElement.Pan -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape is about to be draged.
        /// </summary>
        public event EventHandler<DragRoutedEventArgs> Drag
        {
            add
            {
                this.DiagramElement.Drag += value;
            }

            remove
            {
                this.DiagramElement.Drag -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape is about to be dragged.
        /// </summary>
        public event EventHandler<DragRoutedEventArgs> PreviewDrag
        {
            add
            {
                this.DiagramElement.PreviewDrag += value;
            }

            remove
            {
                this.DiagramElement.PreviewDrag -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape is about to be rotated.
        /// </summary>
        public event EventHandler<RoutedEventArgs> PreviewRotate
        {
            add
            {
                this.DiagramElement.PreviewRotate += value;
            }

            remove
            {
                this.DiagramElement.PreviewRotate -= value;
            }
        }

        /// <summary>
        /// Occurs when a shape is being rotated.
        /// </summary>
        public event EventHandler<RotateRoutedEventArgs> Rotate
        {
            add
            {
                this.DiagramElement.Rotate += value;
            }

            remove
            {
                this.DiagramElement.Rotate -= value;
            }
        }

        /// <summary>
        /// Occurs when the selection is changed.
        /// </summary>
        public event EventHandler SelectionChanged
        {
            add
            {
                this.DiagramElement.SelectionChanged += value;
            }

            remove
            {
                this.DiagramElement.SelectionChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when the selection is about to be changed.
        /// </summary>
        public event EventHandler PreviewSelectionChanged
        {
            add
            {
                this.DiagramElement.PreviewSelectionChanged += value;
            }

            remove
            {
                this.DiagramElement.PreviewSelectionChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when the position of the diagram's surface is changed.
        /// </summary>
        public event EventHandler<PositionChangedEventArgs> PositionChanged
        {
            add
            {
                this.DiagramElement.PositionChanged += value;
            }

            remove
            {
                this.DiagramElement.PositionChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when the diagram is about to be zoomed.
        /// </summary>
        public event EventHandler<DiagramZoomEventArgs> PreviewZoom
        {
            add
            {
                this.DiagramElement.PreviewZoom += value;
            }

            remove
            {
                this.DiagramElement.PreviewZoom -= value;
            }
        }

        /// <summary>
        /// Occurs when the diagram is zoomed.
        /// </summary>
        public event EventHandler<DiagramZoomEventArgs> ZoomChanged
        {
            add
            {
                this.DiagramElement.ZoomChanged += value;
            }

            remove
            {
                this.DiagramElement.ZoomChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when the diagram is panned.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler<PropertyEventArgs<Rect>> ViewportChanged
        {
            add
            {
                this.DiagramElement.ViewportChanged += value;
            }

            remove
            {
                this.DiagramElement.ViewportChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when the manipulation on a connection is completed.
        /// </summary>
        public event EventHandler<ManipulationEventArgs> ConnectionManipulationCompleted
        {
            add
            {
                this.DiagramElement.ConnectionManipulationCompleted += value;
            }

            remove
            {
                this.DiagramElement.ConnectionManipulationCompleted -= value;
            }
        }

        /// <summary>
        /// Occurs when the manipulation on a connection is started.
        /// </summary>
        public event EventHandler<ManipulationEventArgs> ConnectionManipulationStarted
        {
            add
            {
                this.DiagramElement.ConnectionManipulationStarted += value;
            }

            remove
            {
                this.DiagramElement.ConnectionManipulationStarted -= value;
            }
        }

        /// <summary>
        /// Occurs when a connection is added.
        /// </summary>
        public event EventHandler<GenericEventArgs<IConnection>> ConnectionAdded
        {
            add
            {
                this.DiagramElement.ConnectionAdded += value;
            }

            remove
            {
                this.DiagramElement.ConnectionAdded -= value;
            }
        }

        /// <summary>
        /// Occurs when a connection is about to be added.
        /// </summary>
        public event EventHandler<GenericEventArgs<IConnection>> ConnectionAdding
        {
            add
            {
                this.DiagramElement.ConnectionAdding += value;
            }

            remove
            {
                this.DiagramElement.ConnectionAdding -= value;
            }
        }

        /// <summary>
        /// Occurs when a layout operation is completed.
        /// </summary>
        public event EventHandler<DiagramLayoutEventArgs> DiagramLayoutComplete
        {
            add
            {
                this.DiagramElement.DiagramLayoutComplete += value;
            }

            remove
            {
                this.DiagramElement.DiagramLayoutComplete -= value;
            }
        }

        /// <summary>
        /// Occurs when the graph source is about to be changed.
        /// </summary>
        public event EventHandler GraphSourceChanging
        {
            add
            {
                this.DiagramElement.GraphSourceChanging += value;
            }

            remove
            {
                this.DiagramElement.GraphSourceChanging -= value;
            }
        }

        /// <summary>
        /// Occurs when the graph source is changed.
        /// </summary>
        public event EventHandler GraphSourceChanged
        {
            add
            {
                this.DiagramElement.GraphSourceChanged += value;
            }

            remove
            {
                this.DiagramElement.GraphSourceChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when the additional content is about to be activated.
        /// </summary>
        public event EventHandler<AdditionalContentActivatedEventArgs> PreviewAdditionalContentActivated
        {
            add
            {
                this.DiagramElement.PreviewAdditionalContentActivated += value;
            }

            remove
            {
                this.DiagramElement.PreviewAdditionalContentActivated -= value;
            }
        }

        /// <summary>
        /// Occurs when the additional content is activated.
        /// </summary>
        public event EventHandler<AdditionalContentActivatedEventArgs> AdditionalContentActivated
        {
            add
            {
                this.DiagramElement.AdditionalContentActivated += value;
            }

            remove
            {
                this.DiagramElement.AdditionalContentActivated -= value;
            }
        }

        #endregion

        /// <summary>
        /// Signals the object that initialization is starting into printing document.
        /// </summary>
        public int BeginPrint(RadPrintDocument sender, PrintEventArgs args)
        {
            // The printable height is the page bounds minus the top and bottom margins, both in
            // hundredths of an inch. For example, an 850-high landscape page with 100 top and
            // bottom margins leaves 650.
            var pageHeight = sender.DefaultPageSettings.Bounds.Height - (sender.DefaultPageSettings.Margins.Top + sender.DefaultPageSettings.Margins.Bottom);
            // The printable width is derived the same way. For example, 1100 wide minus 100 left
            // and 100 right margins leaves 900, giving a 900x650 page size.
            var pageWidth = sender.DefaultPageSettings.Bounds.Width - (sender.DefaultPageSettings.Margins.Left + sender.DefaultPageSettings.Margins.Right);

            Telerik.Windows.Diagrams.Core.Size pageSize = new Telerik.Windows.Diagrams.Core.Size(pageWidth, pageHeight);
            // The diagram is split into page-sized tiles for this size, with an empty Thickness so
            // no extra inner padding is added. The result is kept for PrintPage, which draws one
            // tile per call.
            this.info = RadDiagramPrintUtils.CalculatePages(this.diagramElement, pageSize, new Telerik.Windows.Diagrams.Core.Thickness());
            // The page count returned here is what the print document is told to expect.
            return this.info.GetPageCount();
        }

        /// <summary>
        /// Signals the object that printing is about to end.
        /// </summary>
        public bool EndPrint(RadPrintDocument sender, PrintEventArgs args)
        {
            // Nothing is released at the end of printing. The computed pages stay in this.info
            // until the next BeginPrint replaces them.
            return true;
        }

        /// <summary>
        /// Signals the object that a single page is about to print.
        /// </summary>
        /// <returns>True if the current page is not the last page otherwise False.</returns>
        public bool PrintPage(int pageNumber, RadPrintDocument sender, PrintPageEventArgs args)
        {
            // this.info is only assigned in BeginPrint, so PrintPage depends on BeginPrint having
            // run first for the same job.
            var margins = sender.DefaultPageSettings.Margins;
            var left = margins.Left;
            var top = sender.HeaderHeight + margins.Top;
            // pageNumber is 1-based, while the pages computed in BeginPrint are indexed from 0.
            // Page 1 is therefore GetPage(0).
            Image image = this.info.GetPage(pageNumber - 1);
            try
            {
                // Each page image is drawn at its natural size at the top-left of the printable
                // area. It sits below the printer's top margin plus the document's header height.
                args.Graphics.DrawImage(image, new System.Drawing.Point(left, top));
            }
            finally
            {
                // The page image is disposed even when DrawImage throws, so each page bitmap lives
                // only for the duration of its own PrintPage call.
                if (image != null)
                {
                    image.Dispose();
                }
            }

            // The result tells the document whether more pages follow. With a count of 3, pages 1
            // and 2 return true and page 3 returns false, which ends the job.
            return pageNumber < this.info.GetPageCount();
        }

        /// <summary>
        /// Gets a settings dialog to use with this instance.
        /// </summary>
        /// <param name="document">document passed to the dialog constructor</param>
        /// <returns>
        /// Dialog form.
        /// </returns>
        public Form GetSettingsDialog(RadPrintDocument document)
        {
            PrintSettingsDialog dialog = new PrintSettingsDialog(document);
            // The dialog takes the control's theme so it matches the control it was opened from.
            dialog.ThemeName = this.ThemeName;
            // The first page of the settings dialog's page view is removed, so the dialog offers
            // only the remaining pages for this control.
            dialog.PageView.Pages.RemoveAt(0);
            return dialog;
        }

        /// <summary>
        /// Prints RadControl with default Print Settings.
        /// </summary>
        public virtual void Print()
        {
            // This prints directly with a new landscape document, without showing the printer
            // dialog.
            this.Print(false);
        }

        /// <summary>
        /// Prints RadControl with or without Print Settings.
        /// </summary>
        public virtual void Print(bool showPrinterSettings)
        {
            RadPrintDocument document = new RadPrintDocument();
            // Documents created here default to landscape. A document passed in by the caller
            // keeps its own orientation.
            document.Landscape = true;
            this.Print(showPrinterSettings, document);
        }

        /// <summary>
        /// Prints RadControl with parameters of a given RadPrintDocument.
        /// </summary>
        public virtual void Print(bool showPrinterSettings, RadPrintDocument document)
        {
            // A null document is silently ignored and nothing is printed.
            if (document == null)
            {
                return;
            }

            // The document is associated with this control, so the IPrintable members above
            // (BeginPrint, PrintPage, EndPrint) produce its pages.
            document.AssociatedObject = this;

            if (showPrinterSettings)
            {
                PrintDialog printDlg = new PrintDialog();
                printDlg.Document = document;
                printDlg.AllowPrintToFile = true;
                printDlg.AllowCurrentPage = true;
                printDlg.AllowSelection = true;
                printDlg.AllowSomePages = true;
                printDlg.UseEXDialog = true;

                // Printing starts only when the user confirms. Cancelling or closing the dialog
                // prints nothing.
                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    document.Print();
                }
            }
            else
            {
                document.Print();
            }
        }

        /// <summary>
        /// Previews RadControl.
        /// </summary>
        public virtual void PrintPreview()
        {
            RadPrintDocument document = new RadPrintDocument();
            // Previews use the same landscape default as Print().
            document.Landscape = true;
            this.PrintPreview(document);
        }

        /// <summary>
        /// Previews RadControl with parameters of a given RadPrintDocument.
        /// </summary>
        public virtual void PrintPreview(RadPrintDocument document)
        {
            // A null document is ignored, and no preview dialog is shown.
            if (document != null)
            {
                // The document is associated with this control so the preview shows the pages
                // produced by this control's print members.
                document.AssociatedObject = this;

                RadPrintPreviewDialog dialog = new RadPrintPreviewDialog(document);
                dialog.ThemeName = this.ThemeName;
                // ShowDialog is modal, so this call returns only after the preview window is
                // closed.
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Returns an Image containing a snapshot of the control.
        /// The Image is generated by painting the current control to a new Bitmap.
        /// </summary>
        [System.Obsolete("Use ExportToImage() method instead")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Image ExportToImage(Size size)
        {
            // DrawToBitmap needs a loaded element tree to paint anything, so the tree is loaded
            // first if the control has not been loaded yet.
            if (!this.IsLoaded)
            {
                this.LoadElementTree();
            }

            // Width and height must both be positive, because the Bitmap constructor throws
            // ArgumentException otherwise. The size is not taken from the control, so a size
            // smaller than the control crops the output.
            var image = new Bitmap(size.Width, size.Height);

            var grp = Graphics.FromImage(image);
            // The bitmap is filled with white so areas the control does not paint come out white
            // instead of transparent.
            grp.Clear(Color.White);
            this.DrawToBitmap(image, new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), size));

            // The caller owns the returned bitmap and is responsible for disposing it.
            return image;
        }
    }
}
