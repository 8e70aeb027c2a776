/*
 * Implements a diagram shape that holds other shapes and connections, draws a header with a label
 * and a collapse toggle above a content area, and keeps its own bounds fitted around its children.
 * Children enter through Items, ItemsSource or the IContainerShape add and remove calls;
 * InitializeItems registers each with the diagram, marks this shape as its parent container and
 * subscribes to its property changes. Moving the container shifts its children, while moving or
 * resizing a child recalculates ContentBounds, which in turn resizes the shape through
 * UpdateShapeBounds. Collapsing hides all descendants and shrinks the shape to its header height;
 * expanding restores the saved height, minimum height and resizing flag. Guard flags such as
 * isInternalUpdate, isInnerChildUpdate, isInnerChange and pendingItems stop these updates from
 * feeding back into each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;

using Point = Telerik.Windows.Diagrams.Core.Point;
using Rect = Telerik.Windows.Diagrams.Core.Rect;
using Size = System.Drawing.Size;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The debugger display shows the name, child count and actual bounds so nested containers can
    /// be told apart while stepping.
    /// </summary>
    [DebuggerDisplay("ContainerShape {Name}, Items: {Items.Count}, Bounds [{ActualBounds.X} {ActualBounds.Y} {ActualBounds.Width} {ActualBounds.Height}]")]
    public class RadDiagramContainerShape : RadDiagramShapeBase, IContainerShape, ISupportMouseOver, IDragDropAware, ICollapsible
    {
        /// <summary>
        /// Starting width and height in the constructor, and the height restored on expand when no
        /// larger height was saved.
        /// </summary>
        private const int DefaultSize = 100;
        /// <summary>
        /// Minimum height set when child elements are created; collapsing saves it and sets
        /// MinHeight to zero so the shape can shrink to the header.
        /// </summary>
        private const int DefaultMinHeight = 9;

        private readonly SizeF ToggleButtonDefaultSize = new SizeF(20, 15);

        /// <summary>
        /// Property fields backing the public properties below; the static constructor registers
        /// them, with change callbacks for ItemsSource, drop, collapse and parent changes.
        /// </summary>
        public static readonly RadProperty ItemsProperty;
        public static readonly RadProperty ItemsSourceProperty;
        public static readonly RadProperty IsDropEnabledProperty;
        public static readonly RadProperty IsCollapsibleProperty;
        public static readonly RadProperty IsCollapsedProperty;
        public static readonly RadProperty CollapsedContentProperty;
        public static readonly RadProperty CollapsedContentTemplateProperty;
        /// <summary>
        /// Holds the Items collection as a property value so it can be read through the property
        /// system as well as through the field.
        /// </summary>
        private static readonly RadProperty ItemsPropertyKey;
        /// <summary>
        /// Per-item property recording which container owns a child; changing it removes the child
        /// from the previous owner's Items.
        /// </summary>
        private static readonly RadProperty ParentContainerProperty;

        /// <summary>
        /// Items that this container itself switched to collapsed, so expanding reverts only those
        /// and leaves items that were already collapsed alone.
        /// </summary>
        private readonly List<IDiagramItem> collapsedItems = new List<IDiagramItem>();
        /// <summary>
        /// Items that were visible when the container collapsed; expanding sets each of them back
        /// to Visible.
        /// </summary>
        private readonly List<IDiagramItem> visibilityCollapsedItems = new List<IDiagramItem>();
        private LightVisualElement headerPresenter;
        private RadToggleButtonElement toggleCollapseButton;
        private RadLabelElement label;

        /// <summary>
        /// Snapshot of a batch being added or removed; while set, links inside the batch are not
        /// moved separately and content bounds are not recalculated per item.
        /// </summary>
        private IEnumerable<object> pendingItems;
        /// <summary>
        /// Starts empty; the ContentBounds setter never stores an empty rectangle, so it stays
        /// empty until a real value is computed.
        /// </summary>
        private Rect contentBounds = Rect.Empty;
        /// <summary>
        /// Set while this shape changes its own bounds, so the resulting Bounds notification does
        /// not recalculate content bounds in a loop.
        /// </summary>
        protected bool isInternalUpdate = false;
        /// <summary>
        /// Set while children are being shifted with the container, so their Bounds notifications
        /// do not trigger a container relayout.
        /// </summary>
        private bool isInnerChildUpdate = false;
        /// <summary>
        /// Set by a collapse or expand; the next Bounds change then refreshes all connections under
        /// this container and clears it.
        /// </summary>
        private bool isConnectionsDurty = false;
        /// <summary>
        /// Reentrancy guard, since changing a child's ZIndex raises ChildPropertyChanged, which
        /// calls EnsureZIndices again.
        /// </summary>
        private bool zIndexManipulationInProgress = false;
        /// <summary>
        /// Accumulated position delta still to be applied to the children; reset to zero after
        /// UpdatePosition moves them.
        /// </summary>
        private Point positionChange;
        /// <summary>
        /// Set in OnLoaded; layout, content bounds and child moves are skipped until then.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Set while this class itself changes Items or IsCollapsed, so the Items/ItemsSource
        /// conflict check passes and the toggle button is not written back.
        /// </summary>
        private bool isInnerChange;
        private IUndoRedoService undoRedoService;
        private IDataTransferService dataTransferService;
        private Rect minBounds = Rect.Empty;
        /// <summary>
        /// Set during OnContainerItemsDeserialized so that assigning ItemsSource does not re-add
        /// already deserialized items to the diagram.
        /// </summary>
        private bool isDeserializing;
        private LightVisualElement contentShapeElement;
        private DiagramItemCollection items = new DiagramItemCollection();

        /// <summary>
        /// Occurs when the collapsed state is changed.
        /// </summary>
        public event Diagrams.RoutedEventHandler IsCollapsedChanged;

        #region Initialization

        /// <summary>
        /// Registers the properties; IsCollapsed gets a coerce callback so it can only become true
        /// for a collapsible container or one whose parent is collapsed.
        /// </summary>
        static RadDiagramContainerShape()
        {
            // This property is registered with RadDiagramShapeBase as its owner type, unlike the
            // others below.
            ItemsSourceProperty =
                RadProperty.Register(
                    "ItemsSource",
                    typeof(IEnumerable),
                    typeof(RadDiagramShapeBase),
                    new RadPropertyMetadata(null, OnItemsSourcePropertyChanged));


            IsDropEnabledProperty =
                RadProperty.Register(
                    "IsDropEnabled",
                    typeof(bool),
                    typeof(RadDiagramContainerShape),
                    new RadPropertyMetadata(true, OnIsDropEnabledPropertyChanged));

            IsCollapsibleProperty =
                RadProperty.Register(
                    "IsCollapsible",
                    typeof(bool),
                    typeof(RadDiagramContainerShape),
                    new RadPropertyMetadata(false, OnIsCollapsiblePropertyChanged));

            IsCollapsedProperty =
                RadProperty.Register(
                    "IsCollapsed",                    
                    typeof(bool),
                    typeof(RadDiagramContainerShape),
                    new RadPropertyMetadata(false, OnIsCollapsedPropertyChanged)
                    {
                        CoerceValueCallback = OnIsCollapsedCoerced
                    });

            CollapsedContentProperty =
                RadProperty.Register(
                    "CollapsedContent", 
                    typeof(object),
                    typeof(RadDiagramContainerShape),
                    null);

            CollapsedContentTemplateProperty =
                RadProperty.Register(
                    "CollapsedContentTemplate",
                    typeof(DataTemplate),
                    typeof(RadDiagramContainerShape),
                    null);

            ItemsPropertyKey = RadProperty.Register(
                "Items",
                typeof(DiagramItemCollection),
                typeof(RadDiagramContainerShape),
                new RadPropertyMetadata(null));

            ParentContainerProperty = RadProperty.Register(
                "ParentContainer",
                typeof(RadDiagramContainerShape),
                typeof(RadDiagramContainerShape),
                new RadPropertyMetadata(null, OnParentContainerChanged));

        }

        /// <summary>
        /// Sets default size, attaches the Items collection to this owner and listens to its
        /// changes; the toggle button's border and fill are hidden so only its image shows.
        /// </summary>
        public RadDiagramContainerShape()
        {
            this.MaxHeight = double.PositiveInfinity;
            this.MaxWidth = double.PositiveInfinity;
            this.Width = DefaultSize;
            this.Height = DefaultSize;
            this.items = new DiagramItemCollection();
            this.items.Owner = this;

            // Stores the same collection instance in ItemsPropertyKey so both access paths see one
            // collection.
            this.SetValue(ItemsPropertyKey, this.Items);
            this.IsRotationEnabled = false;
            this.items.CollectionChanged += this.items_CollectionChanged;

            this.AllowDrop = true;
            this.toggleCollapseButton.BorderElement.Visibility = ElementVisibility.Hidden;
            this.toggleCollapseButton.ButtonFillElement.Visibility = ElementVisibility.Hidden;
            this.toggleCollapseButton.Alignment = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Builds the visual tree: a content element, then a header presenter that wraps the label
        /// and the toggle button. The label and button must exist before CreateHeaderPresenter,
        /// because the presenter receives them in its constructor.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.contentShapeElement = new LightVisualElement();
            this.contentShapeElement.BackColor = Color.White;
            this.contentShapeElement.DrawFill = true;
            this.contentShapeElement.NumberOfColors = 1;
            this.contentShapeElement.GradientStyle = GradientStyles.Solid;
            this.contentShapeElement.BorderBoxStyle = BorderBoxStyle.SingleBorder;
            this.contentShapeElement.BorderGradientStyle = GradientStyles.Solid;
            this.contentShapeElement.NumberOfColors = 1;
            this.contentShapeElement.SmoothingMode = SmoothingMode.HighQuality;

            this.SmoothingMode = SmoothingMode.HighQuality;

            this.MinHeight = DefaultMinHeight;

            this.label = new RadLabelElement();
            this.label.Alignment = ContentAlignment.TopLeft;
            this.label.FindDescendant<Layouts.ImageAndTextLayoutPanel>().TextAlignment = ContentAlignment.MiddleCenter;
            this.label.Text = "";
            // The toggle button gets ZIndex 1001, one above the label, so it stays on top where
            // they overlap in the header.
            this.label.ZIndex = 1000;
            this.label.TextWrap = false;

            this.toggleCollapseButton = new RadToggleButtonElement() { Padding = new Padding(3) };
            this.toggleCollapseButton.ZIndex = 1001;
            this.toggleCollapseButton.ToggleStateChanged += this.toggleCollapseButton_ToggleStateChanged;
            this.toggleCollapseButton.MaxSize = new Size(20, 20);
            this.toggleCollapseButton.Image = Properties.acuity_light.chevron_up;
            this.toggleCollapseButton.ImageAlignment = ContentAlignment.MiddleCenter;

            this.headerPresenter = this.CreateHeaderPresenter();
            this.headerPresenter.BackColor = Color.White;
            this.headerPresenter.DrawFill = true;
            this.headerPresenter.NumberOfColors = 1;
            this.headerPresenter.GradientStyle = GradientStyles.Solid;
            this.headerPresenter.Margin = new Padding(2, 1, 2, 0);
            this.headerPresenter.BorderBoxStyle = BorderBoxStyle.SingleBorder;
            this.headerPresenter.BorderGradientStyle = GradientStyles.Solid;
            this.headerPresenter.NumberOfColors = 1;
            this.headerPresenter.SmoothingMode = SmoothingMode.HighQuality;

            this.Children.Add(contentShapeElement);
            this.Children.Add(this.headerPresenter);

            // Runs after the button exists because the IsCollapsible change callback sets the
            // button's visibility; as this is a local value over the registered default of false,
            // Serialize writes it out.
            this.IsCollapsible = true;
        }

        /// <summary>
        /// Derived classes can supply their own header element; the base receives the already
        /// created toggle button and label.
        /// </summary>
        protected virtual LightVisualElement CreateHeaderPresenter()
        {
            return new HeaderPresenterElement(this.toggleCollapseButton, this.label);
        }

        /// <summary>
        /// isLoaded must be set first, because InitializeItems and UpdateContainerLayout do nothing
        /// before it. Items are copied with ToList so the loop does not run over a collection that
        /// may change while items are registered.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();

            this.isLoaded = true;

            this.InitializeItems(Items.ToList());
            // Passing false reapplies the collapsed state to the children without saving or
            // changing the container's height.
            this.UpdateCollapsedState(false);
            this.UpdateContainerLayout();
        }

        /// <summary>
        /// Removing the handler before adding it keeps repeated template applications from
        /// subscribing the click handler more than once.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (this.toggleCollapseButton != null)
            {
                this.toggleCollapseButton.Click -= this.ToggleCollapseButtonClicked;
            }

            if (this.toggleCollapseButton != null)
            {
                this.toggleCollapseButton.Click += this.ToggleCollapseButtonClicked;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Registers the existing Items with the diagram and keeps the data-transfer and undo-redo
        /// services used by drops and undoable adds.
        /// </summary>
        protected override void Initialize(Telerik.Windows.Diagrams.Core.IGraphServiceLocator serviceLocator, IGraphInternal graph)
        {
            base.Initialize(serviceLocator, graph);
            this.InitializeItems(this.Items);
            this.dataTransferService = serviceLocator.DataTransferService;
            this.undoRedoService = serviceLocator.UndoRedoService;
        }

        #endregion

        #region Properties

        
        /// <summary>
        /// Gets the ContentShapeElement element.
        /// </summary>
        public LightVisualElement ContentShapeElement
        {
            get
            {
                return this.contentShapeElement;
            }
        }

        /// <summary>
        /// The getter reads the content element's color; the setter paints the header and content
        /// elements alike, and the null check covers calls made before the child elements exist.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return this.contentShapeElement.BackColor;
            }
            set
            {
                base.BackColor = value;
                
                if (this.contentShapeElement != null)
                {
                    var diff = this.headerPresenter;
                    var background = this.contentShapeElement;
                    diff.BackColor = background.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Only a SolidBrush gives a single color to copy to the header and content borders; any
        /// other brush only reaches the base class.
        /// </summary>
        public override Brush BorderBrush
        {
            get
            {
                return base.BorderBrush;
            }
            set
            {
                base.BorderBrush = value;
                if (value is SolidBrush)
                {
                    var diff = this.headerPresenter;
                    var background = this.contentShapeElement;
                    diff.BorderColor = background.BorderColor = ((SolidBrush)value).Color;
                }
            }
        }

        /// <summary>
        /// Enabling or disabling also switches every manipulation ability at once, along with the
        /// manipulation adorner.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
                this.IsManipulationAdornerVisible = value;
                this.IsResizingEnabled = value;
                this.IsRotationEnabled = value;
                this.IsDraggingEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the item state - hidden, collapsed, visible.
        /// </summary>
        public Telerik.Windows.Diagrams.Core.ItemVisibility VirtualizationState
        {
            // Always reports Visible; the setter discards the value.
            get { return Telerik.Windows.Diagrams.Core.ItemVisibility.Visible; }
            set { }
        }

        /// <summary>
        /// Each element is cast with as, so an entry that is not an IDiagramItem comes out as null;
        /// EnsureZIndices filters those out.
        /// </summary>
        public virtual IEnumerable<IDiagramItem> ChildrenItems
        {
            get
            {
                foreach (RadElement item in this.items)
                {
                    yield return item as IDiagramItem;
                }
            }
        }

        public RadToggleButtonElement ToggleCollapseButton
        {
            get
            {
                return this.toggleCollapseButton;
            }
        }

        public RadLabelElement Label
        {
            get
            {
                return this.label;
            }
        }

        public LightVisualElement HeaderPresenter
        {
            get
            {
                return this.headerPresenter;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ContainerShape can be rotated. This property is always false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new bool IsRotationEnabled
        {
            // Always false; the setter discards values, so assignments through this property,
            // including those in this class, leave rotation off.
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets a text associated with the shape.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            // Keeps the header label in step with the shape text and raises a change notification
            // for Text.
            set
            {
                base.Text = value;
                this.label.Text = value;
                OnNotifyPropertyChanged("Text");
            }
        }

        /// <summary>
        /// Smallest shape bounds that still enclose all children with margins and header,
        /// recomputed after layout, moves and resizes.
        /// </summary>
        public Rect MinBounds
        {
            get
            {
                return this.minBounds;
            }
            set
            {
                this.minBounds = value;
            }
        }

        /// <summary>
        /// Reads the coerced value, so it can stay false even after true was assigned if the
        /// container is not collapsible.
        /// </summary>
        public bool IsCollapsed
        {
            get
            {
                return (bool)this.GetValue(IsCollapsedProperty);
            }
            set
            {
                this.SetValue(IsCollapsedProperty, value);
            }
        }

        public bool IsCollapsible
        {
            get
            {
                return (bool)this.GetValue(IsCollapsibleProperty);
            }
            set
            {
                this.SetValue(IsCollapsibleProperty, value);
            }
        }

        public DiagramItemCollection Items
        {
            get
            {
                return this.items;
            }
            private set
            {
                this.items = value;
            }
        }

        public IEnumerable ItemsSource
        {
            get
            {
                return (IEnumerable)this.GetValue(ItemsSourceProperty);
            }
            set
            {
                this.SetValue(ItemsSourceProperty, value);
            }
        }

        public bool IsDropEnabled
        {
            get
            {
                return (bool)this.GetValue(IsDropEnabledProperty);
            }
            set
            {
                this.SetValue(IsDropEnabledProperty, value);
            }
        }

        bool IDragDropAware.IsDropPossible
        {
            get { return this.IsDropPossible; }
        }
        
        /// <summary>
        /// Rectangle the children occupy; assigning a different, non-empty value moves and resizes
        /// the shape around it, while equal or empty values are ignored.
        /// </summary>
        public Rect ContentBounds
        {
            get
            {
                return this.contentBounds;
            }
            set
            {
                if (contentBounds != value && value != Rect.Empty)
                {
                    contentBounds = value;
                    this.UpdateShapeBounds(contentBounds);
                }
            }
        }

        public DataTemplate CollapsedContentTemplate
        {
            get
            {
                return (DataTemplate)this.GetValue(CollapsedContentTemplateProperty);
            }
            set
            {
                this.SetValue(CollapsedContentTemplateProperty, value);
            }
        }

        public object CollapsedContent
        {
            get
            {
                return this.GetValue(CollapsedContentProperty);
            }
            set
            {
                this.SetValue(CollapsedContentProperty, value);
            }
        }

        /// <summary>
        /// A drop is accepted only when dropping is enabled, the container is expanded, and either
        /// no ItemsSource is bound or the diagram maps this shape to an IContainerItem data item
        /// that can take the new child.
        /// </summary>
        protected virtual bool IsDropPossible
        {
            get
            {
                return this.IsDropEnabled && !this.IsCollapsed && (this.ItemsSource == null || this.Diagram.GetItemFromContainer(this) as IContainerItem != null);
            }
        }

        /// <summary>
        /// Values saved on collapse and restored on expand; they are also serialized so a collapsed
        /// container reopens at its former size.
        /// </summary>
        private double RestoredMinHeight { get; set; }
        private double RestoredHeight { get; set; }
        private bool RestoredIsResizingEnabled { get; set; }
        /// <summary>
        /// Height of the header strip: the larger of the label and toggle button desired heights,
        /// never under 16. For example a label of 14 and a button of 20 gives 20.
        /// </summary>
        private double HeaderHeight
        {
            get
            {
                return Math.Max(16f, Math.Max(this.label.DesiredSize.Height, this.toggleCollapseButton.DesiredSize.Height));
            }
        }

        /// <summary>
        /// Gets or sets whether the element should paint its border
        /// </summary>
        [Category("Appearance")]
        [Description("Indicates whether the element should paint its border")]
        [DefaultValue(false)]
        public virtual bool DrawBorder
        {
            get
            {
                return this.contentShapeElement.DrawBorder;
            }

            set
            {
                this.contentShapeElement.DrawBorder = value;
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Wraps the toggle in an undoable command whose do and undo both flip IsCollapsed.
        /// isInnerChange is set so UpdateCollapsedState does not write IsChecked back to the button
        /// that raised the click.
        /// </summary>
        private void ToggleCollapseButtonClicked(object sender, EventArgs e)
        {
            Action<object> toggleCollapsed = x => this.IsCollapsed = !this.IsCollapsed;
            var command = new UndoableDelegateCommand("Toggle container collapsed.", toggleCollapsed, toggleCollapsed, null);

            this.isInnerChange = true;
            this.Diagram.ServiceLocator.GetService<IUndoRedoService>().ExecuteCommand(command, null);
            this.isInnerChange = false;
        }

        /// <summary>
        /// Switches the button image with the toggle state: On, which matches a collapsed
        /// container, shows the chevron_down image, any other state shows chevron_up.
        /// </summary>
        protected void toggleCollapseButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                this.toggleCollapseButton.Image = Properties.acuity_light.chevron_down;
            }
            else
            {
                this.toggleCollapseButton.Image = Properties.acuity_light.chevron_up;
            }
        }

        #endregion

        #region Overrides


        /// <summary>
        /// Mirrors property-system changes onto the inner elements. Appending an empty string turns
        /// a null Text into an empty label.
        /// </summary>
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property.Name == "Text")
            {
                this.label.Text = e.NewValue + "";
            }
            else if (e.Property.Name == "StrokeDashArray")
            {
                // No dash array means a solid border; otherwise the array becomes a custom dash
                // pattern on the content element.
                if (this.StrokeDashArray == null)
                {
                    this.contentShapeElement.BorderDashStyle = DashStyle.Solid;
                }
                else
                {
                    this.contentShapeElement.BorderDashPattern = this.StrokeDashArray.ToArray();
                    this.contentShapeElement.BorderDashStyle = DashStyle.Custom;
                }
            }
            else if (e.Property.Name == "StrokeThickness")
            {
                this.contentShapeElement.BorderWidth = (float)this.StrokeThickness;
            }
            else if (e.Property.Name == "Shape")
            {
                this.contentShapeElement.Shape = this.Shape;
            }
        }

        /// <summary>
        /// Keeps diagram registration in step with Items. Changes are ignored until the shape
        /// belongs to a diagram; editing Items directly while ItemsSource is bound throws, unless
        /// this class is making the change.
        /// </summary>
        private void items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.Diagram == null)
            {
                return;
            }

            if (ItemsSource != null && !isInnerChange)
            {
                throw new InvalidOperationException("The Items collection cannot be used together with the ItemsSource. Please set the ItemsSource to null first.");
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    this.InitializeItems(e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Removed items are mapped to their diagram containers; the handler is
                    // detached and the parent link cleared only if it still points here, so an
                    // item already moved to another container keeps its new parent.
                    var oldItemCollection = e.OldItems.OfType<object>().Select(i => this.Diagram.GetContainerFromItem(i)).OfType<IDiagramItem>();
                    foreach (var diagramItem in oldItemCollection)
                    {
                        diagramItem.PropertyChanged -= this.ChildPropertyChanged;
                        var item = (RadObject)diagramItem;
                        var parentContainer = GetParentContainer(item);

                        if (parentContainer == this)
                        {
                            SetParentContainer(item, null);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                // On a reset every diagram item whose parent container is this shape is taken out
                // of the diagram entirely, not just detached.
                case NotifyCollectionChangedAction.Reset:
                    var items = this.Diagram.DiagramItems().OfType<RadObject>().Where(i => GetParentContainer(i) == this).ToArray();
                    foreach (var item in items)
                    {
                        var link = item as IConnection;
                        if (link != null)
                        {
                            this.Diagram.RemoveConnection(link, false);
                        }
                        else
                        {
                            this.Diagram.RemoveShape((IShape)item, false);
                        }
                    }
                    break;
            }

            // Every action, including the ignored Replace and Move, ends by refitting the
            // container to its remaining children.
            this.UpdateContainerLayout();
        }

        /// <summary>
        /// Returns null for an item that has no owning container.
        /// </summary>
        public static RadDiagramContainerShape GetParentContainer(RadObject obj)
        {
            return (RadDiagramContainerShape)obj.GetValue(ParentContainerProperty);
        }

        /// <summary>
        /// Calculates and sets the content bounds to fit all children.
        /// </summary>
        public void FitToChildren()
        {
            // Uses the children's bounds alone, without the union with the current area that
            // CalculateContentBounds adds, so the container can shrink to fit.
            this.ContentBounds = ContainerService.GetChildrenBoundsRotated(this);
        }

        /// <summary>
        /// Deserializes the shape.
        /// </summary>
        public override void Deserialize(SerializationInfo info)
        {
            // isInternalUpdate stays set during the whole restore so that bounds and property
            // changes do not recalculate content bounds midway.
            this.isInternalUpdate = true;

            base.Deserialize(info);

            if (info["IsCollapsible"] != null)
            {
                this.IsCollapsible = Convert.ToBoolean(info["IsCollapsible"], CultureInfo.InvariantCulture);
            }
            else
            {
                // A missing key resets the property to its default when no binding is set, rather
                // than leaving a value from earlier use.
                this.ClearIfNoBindingAndSet(IsCollapsibleProperty);
            }

            if (info["IsCollapsed"] != null)
            {
                this.IsCollapsed = Convert.ToBoolean(info["IsCollapsed"], CultureInfo.InvariantCulture);
            }
            else
            {
                this.ClearIfNoBindingAndSet(IsCollapsedProperty);
            }

            if (info["RestoredHeight"] != null)
            {
                this.RestoredHeight = Convert.ToDouble(info["RestoredHeight"], CultureInfo.InvariantCulture);
            }
            
            if (info["RestoredIsResizingEnabled"] != null)
            {
                this.RestoredIsResizingEnabled = Convert.ToBoolean(info["RestoredIsResizingEnabled"], CultureInfo.InvariantCulture);
            }

            if (info["RestoredMinHeight"] != null)
            {
                this.RestoredMinHeight = Convert.ToDouble(info["RestoredMinHeight"], CultureInfo.InvariantCulture);
            }

            // A missing shape key clears the element shape, so an old shape does not carry over.
            if (info["ElementShape"] != null)
            { 
                this.Shape = (ElementShape)RadDiagramShape.ConvertShapeFromString(info["ElementShape"].ToString());
            }
            else
            {
                this.Shape = null;
            }

            // Reads BackColor and falls back to InternalElementColor; a Background entry, when
            // present, is applied afterwards and so wins over both.
            var backColor = info["BackColor"];
            if (backColor == null)
            {
                backColor = info["InternalElementColor"];
            }

            if (backColor != null)
            {
                this.BackColor = ColorTranslator.FromHtml(backColor.ToString());                
            }

            var background = info["Background"];
            if (background != null)
            {
                this.BackColor = ColorTranslator.FromHtml(background.ToString());                
            }

            var borderBrush = info["BorderBrush"];
            if (borderBrush != null)
            {
                this.BorderBrush = new SolidBrush(ColorTranslator.FromHtml(borderBrush.ToString()));
            }

            // Text falls back to the ShapeText key when Text is absent.
            var text = info["Text"];
            if (text == null)
            {
                text = info["ShapeText"];
            }
            
            if (text != null)
            {
                this.Text = text.ToString();
            }

            var tag = info["Tag"];
            if (tag != null)
            {
                this.Tag = tag;
            }

            var foreColor = info["ForeColor"];
            if (foreColor != null)
            {
                this.ForeColor = ColorTranslator.FromHtml(foreColor.ToString());
            }

            // A font is rebuilt only when a family is stored, and then FontSize is read as well.
            // FontWeight holds the FontStyle text written by Serialize; each style name found in
            // it adds that flag, so "Bold, Italic" gives Bold and Italic.
            var fontFamily = info["FontFamily"];
            
            if (fontFamily != null)
            {                                
                var fontSizeInfo = info["FontSize"];
                var fontSize = Convert.ToDouble(fontSizeInfo.ToString(), CultureInfo.InvariantCulture);
                var fontWeight = info["FontWeight"];
                                
                var fontStyle = FontStyle.Regular;
                if (fontWeight != null)
                {
                    if (fontWeight.ToString().Contains("Bold"))
                    {
                        fontStyle |= FontStyle.Bold;
                    }
                    if (fontWeight.ToString().Contains("Italic"))
                    {
                        fontStyle |= FontStyle.Italic;
                    }
                    if (fontWeight.ToString().Contains("Underline"))
                    {
                        fontStyle |= FontStyle.Underline;
                    }
                    if (fontWeight.ToString().Contains("Strikeout"))
                    {
                        fontStyle |= FontStyle.Strikeout;
                    }
                }

                Font font;
                // If the stored family and size cannot form a font, the control default font is
                // used instead of failing the whole restore.
                try
                {
                    font = new Font(fontFamily.ToString(), (float)fontSize, fontStyle);
                }
                catch
                {
                    font = Control.DefaultFont;
                }
                
                this.Font = font;
            }

            var image = info["Image"];
            if (image != null)
            {
                // An image that cannot be decoded is skipped and the content element keeps its
                // current image.
                try
                {
                    var diagramImage = TelerikHelper.ImageFromString(image.ToString());
                    this.contentShapeElement.Image = diagramImage;
                }
                catch (Exception)
                {
                }
            }

            var drawBorder = info["DrawBorder"];
            if (drawBorder != null)
            {
                this.DrawBorder = Boolean.Parse(drawBorder.ToString());
            }

            this.isInternalUpdate = false;
        }

        /// <summary>
        /// Seializes the element.
        /// </summary>
        public override SerializationInfo Serialize()
        {
            // Collapse flags are written only when set locally, while the restored size values are
            // always written so a collapsed shape can expand after loading.
            SerializationInfo info = base.Serialize();            

            if (this.IsLocalValueSet(IsCollapsibleProperty))
            {
                info["IsCollapsible"] = this.IsCollapsible;
            }

            if (this.IsLocalValueSet(IsCollapsedProperty))
            {
                info["IsCollapsed"] = this.IsCollapsed;
            }

            info["RestoredHeight"] = this.RestoredHeight.ToString(CultureInfo.InvariantCulture);
            info["RestoredMinHeight"] = this.RestoredMinHeight.ToString(CultureInfo.InvariantCulture);
            info["RestoredIsResizingEnabled"] = this.RestoredIsResizingEnabled;
            info["ElementShape"] = RadDiagramShape.ConvertShapeToString(this.Shape);

            // Gray colors are not written, so loading falls back to whatever color the shape has
            // then.
            if (this.ForeColor != Colors.Gray)
            {
                info["ForeColor"] = ColorTranslator.ToHtml(this.ForeColor);
            }
            
            if (this.BackColor != Colors.Gray)
            {
                info["BackColor"] = ColorTranslator.ToHtml(this.BackColor);
            }

            if (this.BorderBrush != null && this.BorderBrush is SolidBrush)
            {
                info["BorderBrush"] = ColorTranslator.ToHtml(((SolidBrush)BorderBrush).Color);
            }

            info["Text"] = this.Text;
            
            if (this.Tag != null)
            {
                info["Tag"] = this.Tag.ToString();
            }

            // The font is written only when it differs from the control default; its Style text is
            // read back by substring in Deserialize.
            if (this.Font != Control.DefaultFont)
            {
                info["FontFamily"] = this.Font.FontFamily.Name;
                info["FontSize"] = this.Font.Size;
                info["FontWeight"] = this.Font.Style.ToString();
            }

            // DrawBorder is written only when true, matching its default of false.
            if (this.DrawBorder)
            {
                info["DrawBorder"] = this.DrawBorder.ToString();
            }

            if (this.contentShapeElement.Image != null)
            {
                try
                {
                    string image = TelerikHelper.ImageToString(this.contentShapeElement.Image);
                    info["Image"] = image;
                }
                catch (Exception)
                {
                }
            }

            return info;
        }

        void IContainerShape.OnContainerItemsDeserialized()
        {
            this.OnContainerItemsDeserialized();
        }

        /// <summary>
        /// When the diagram maps this shape to an IContainerItem, its Items become the ItemsSource;
        /// isDeserializing keeps InitializeItems from adding those already loaded items to the
        /// diagram again.
        /// </summary>
        protected virtual void OnContainerItemsDeserialized()
        {
            this.isDeserializing = true;
            IContainerItem container = null;

            if (this.Diagram != null)
            {
                container = this.Diagram.GetItemFromContainer(this) as IContainerItem;
            }

            if (container != null)
            {
                this.ItemsSource = container.Items;
            }
            
            this.isDeserializing = false;
        }

        /// <summary>
        /// Recomputes content bounds from the current bounds; a change resizes the shape, which
        /// also refreshes MinBounds, otherwise only MinBounds is refreshed. The call then repeats
        /// up the parent chain so enclosing containers grow too.
        /// </summary>
        void IContainerShape.RefreshBounds()
        {
            Rect newBounds = this.CalculateContentBounds(this.Bounds);

            if (this.ContentBounds != newBounds)
            {
                this.ContentBounds = newBounds;
            }
            else
            {   
                this.MinBounds = this.CalculateMinShapeBounds();
            }

            if (this.ParentContainer != null)
            {
                this.ParentContainer.RefreshBounds();
            }
        }

        void IDragDropAware.OnDrop(DragItemsEventArgs args)
        {
            this.OnDrop(args);
        }

        void IDragDropAware.OnDragLeave(DragItemsEventArgs args)
        {
            this.OnDragLeave(args);
        }

        void IDragDropAware.OnDragEnter(DragItemsEventArgs args)
        {
            this.OnDragEnter(args);
        }

        void IContainerShape.AddItem(object item, Point? position)
        {
            this.AddItem(item, position);
        }

        void IContainerShape.AddItems(IEnumerable<object> items)
        {
            this.AddItems(items);
        }

        void IContainerShape.RemoveItems(IEnumerable<object> items)
        {
            this.RemoveItems(items);
        }

        void IContainerShape.RemoveItem(object item)
        {
            this.RemoveItem(item);
        }

        #endregion

        #region Virtual methods

        /// <summary>
        /// Refits the content area after a drop so the container grows to enclose what was dropped.
        /// </summary>
        protected virtual void OnDrop(DragItemsEventArgs args)
        {
            this.ContentBounds = this.CalculateContentBounds(this.Bounds);
            this.UpdateDropVisualState();
        }

        protected virtual void OnDragEnter(DragItemsEventArgs args)
        {
            bool isDropPossible = this.IsDropPossible;
        }

        protected virtual void OnDragLeave(DragItemsEventArgs args)
        {
        }

        /// <summary>
        /// Hook for derived classes; note it receives the old value first, unlike
        /// OnIsCollapsedChanged, which receives the new value first.
        /// </summary>
        protected virtual void OnIsDropEnabledPropertyChanged(bool oldValue, bool newValue)
        {
        }

        /// <summary>
        /// After the container's own ZIndex changes, its children and their connections are stacked
        /// above it again.
        /// </summary>
        protected override void OnZIndexChanged(int newValue)
        {
            base.OnZIndexChanged(newValue);
            this.EnsureZIndices();
        }

        /// <summary>
        /// On a Bounds change not made by this class, the content area is refitted, except while a
        /// selected container with a selected child is being resized or rotated. A pending
        /// connection refresh from collapse or expand runs here too, inside isInternalUpdate.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == "Bounds")
            {
                if (!this.isInternalUpdate)
                {
                    if ((this.ServiceLocator != null && this.IsSelected && (this.ServiceLocator.ResizingService.IsResizing || this.ServiceLocator.RotationService.IsRotating)))
                    {                        
                        if (this.HasSelectedChild())
                        {
                            return;
                        }
                    }
                     
                    this.UpdateContentBounds();
                }

                if (this.isConnectionsDurty)
                {
                    this.isInternalUpdate = true;
                    this.UpdateChildrenConnections();
                    this.isInternalUpdate = false;
                    this.isConnectionsDurty = false;
                }
            }

            if (propertyName == "RotationAngle")
            {
                // The rotation angle is copied to the element transform and the tree root is
                // invalidated so the change is repainted.
                this.AngleTransform = (float)this.RotationAngle;

                if (this.ElementTree != null)
                {
                    this.ElementTree.RootElement.Invalidate();
                }
            }
        }

        /// <summary>
        /// Children are moved before the base call; the base call runs with isInternalUpdate so the
        /// resulting Bounds notification does not refit content.
        /// </summary>
        protected override void OnPositionChanged(Point oldPosition, Point newPosition)
        {
            this.UpdateChildrenPositions(oldPosition, newPosition);
            this.isInternalUpdate = true;
            base.OnPositionChanged(oldPosition, newPosition);
            this.isInternalUpdate = false;
        }

        /// <summary>
        /// Adds the move to positionChange and shifts the children, but not before loading, not
        /// during an internal update and not while resizing. For example a move from (10,10) to
        /// (15,30) adds (5,20) to every child shape.
        /// </summary>
        protected virtual void UpdateChildrenPositions(Point oldPosition, Point newPosition)
        {
            if (this.isLoaded && !this.isInternalUpdate)
            {
                if (this.ServiceLocator == null || this.ServiceLocator.ResizingService == null || !this.ServiceLocator.ResizingService.IsResizing)
                {
                    this.positionChange = this.positionChange.Add(newPosition.Substract(oldPosition));
                    this.UpdatePosition();
                }
            }
        }

        /// <summary>
        /// Same handling as items_CollectionChanged for derived classes that route Items changes
        /// through this virtual method.
        /// </summary>
        protected virtual void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.Diagram == null)
            {
                return;
            }

            if (ItemsSource != null && !isInnerChange)
            {
                throw new InvalidOperationException("The Items collection cannot be used together with the ItemsSource. Please set the ItemsSource to null first.");
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    this.InitializeItems(e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    var oldItemCollection = e.OldItems.OfType<object>().Select(i => this.Diagram.GetContainerFromItem(i)).OfType<IDiagramItem>();
                    foreach (var diagramItem in oldItemCollection)
                    {
                        diagramItem.PropertyChanged -= this.ChildPropertyChanged;
                        var item = (RadObject)diagramItem;
                        var parentContainer = GetParentContainer(item);

                        if (parentContainer == this)
                        {
                            SetParentContainer(item, null);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    var items = this.Diagram.DiagramItems().OfType<RadObject>().Where(i => GetParentContainer(i) == this).ToArray();
                    foreach (var item in items)
                    {
                        var link = item as IConnection;
                        if (link != null)
                        {
                            this.Diagram.RemoveConnection(link, false);
                        }
                        else
                        {
                            this.Diagram.RemoveShape((IShape)item, false);
                        }
                    }
                    break;
            }

            this.UpdateContainerLayout();
        }

        /// <summary>
        /// Refits the container after a child moves, but not while a drag, resize, rotation or
        /// manipulation-point change is in progress.
        /// </summary>
        protected virtual void OnChildBoundsChanged(IDiagramItem diagramItem)
        {
            if (this.isLoaded && this.ServiceLocator!= null && !this.ServiceLocator.DraggingService.IsDragging && !this.ServiceLocator.ResizingService.IsResizing && !this.ServiceLocator.RotationService.IsRotating && !this.ServiceLocator.ManipulationPointService.IsManipulating)
            {
                this.UpdateContainerLayout();
            }
        }

        /// <summary>
        /// Handles data dropped from outside. An image becomes a new shape, and dropped diagram
        /// items are added as children; both are added through undoable commands. Each new shape is
        /// placed so its center falls on dropPosition, using the item's own bounds when the drop
        /// carries no shape size.
        /// </summary>
        protected virtual void OnManagerDrop(object sender, DragEventArgs e)
        {
            Point dropPosition = new Point();

            Action<DataTransferResult> addImageShape = result =>
            {
                IShape imageShape = this.dataTransferService.CreateShapeFromImage(result.Image);
                // The width used for centering is at least 200; for a 150-pixel wide image the
                // shape's X becomes dropPosition.X minus 100.
                var imageSize = new Telerik.Windows.Diagrams.Core.Size(Math.Max(result.Image.Width, 200), double.NaN);
                imageShape.Position = new Point(dropPosition.X - imageSize.Width / 2, dropPosition.Y - imageSize.Height / 2);
                this.Diagram.AddShape(imageShape, dropPosition, true);
                this.AddItem(imageShape, true);
            };

            Action<DataTransferResult> onFileDrop = fileDrop =>
            {
                if (fileDrop.Image != null)
                {
                    addImageShape(fileDrop);
                }
            };

            Action<DataTransferResult> onElementDrop = elementDrop =>
            {
                if (elementDrop.Image != null)
                {
                    addImageShape(elementDrop);
                }
                else if (elementDrop.Items != null && elementDrop.Items.Any())
                {
                    foreach (IDiagramItem droppedItem in elementDrop.Items)
                    {
                        var shapeSize = elementDrop.ShapeSize;
                        if (shapeSize == Telerik.Windows.Diagrams.Core.Size.Empty)
                        {
                            shapeSize = droppedItem.Bounds.ToSize();
                        }

                        this.AddItem(this.Diagram.GetItemFromContainer(droppedItem), true, new Point(dropPosition.X - shapeSize.Width / 2, dropPosition.Y - shapeSize.Height / 2));
                    }
                }
            };

            if (this.dataTransferService != null)
            {
                this.dataTransferService.HandleDrop(e.Data as DataObject, onFileDrop, onElementDrop);
            }

            this.UpdateDropVisualState();

        }

        /// <summary>
        /// isChanging is true so the height, minimum height and resizing flag are saved or
        /// restored, not just the children's state.
        /// </summary>
        protected virtual void OnIsCollapsedChanged(bool newValue, bool oldValue)
        {
            this.UpdateCollapsedState(true);
            this.OnPropertyChanged("IsCollapsed");
            if (this.IsCollapsedChanged != null)
            {
                this.IsCollapsedChanged(this, new Diagrams.RoutedEventArgs());
            }

        }

        /// <summary>
        /// Shape bounds are the content bounds grown by the container margin on each side plus the
        /// header height on top.
        /// </summary>
        protected virtual Rect CalculateShapeBounds(Rect contentBounds)
        {
            return this.InflateBounds(contentBounds);
        }

        /// <summary>
        /// The content area is the shape bounds shrunk by margins and header, widened to include
        /// all children, so a resize never leaves a child outside.
        /// </summary>
        protected virtual Rect CalculateContentBounds(Rect newShapeBounds)
        {
            return Utils.Union(ContainerService.GetChildrenBoundsRotated(this), this.InflateBounds(newShapeBounds, false));
        }

        /// <summary>
        /// Smallest shape bounds that still wrap every child with margins and header.
        /// </summary>
        protected virtual Rect CalculateMinShapeBounds()
        {
            Rect childrenBoundsRotated = ContainerService.GetChildrenBoundsRotated(this);
            return this.InflateBounds(childrenBoundsRotated);
        }

        protected void AddItem(object item, Point? position = null)
        {
            AddItem(item, false, position);
        }

        /// <summary>
        /// pendingItems holds a snapshot for the batch, so links between items in the batch are
        /// left to the batch loop and the content area is refitted once at the end.
        /// </summary>
        protected void AddItems(IEnumerable<object> items, bool updateLayout = true)
        {
            pendingItems = items.ToList();
            foreach (object item in items)
            {
                AddItem(item);
            }
            pendingItems = null;

            if (updateLayout)
            {
                UpdateContainerLayout();
            }
        }

        protected void RemoveItem(object item)
        {
            RemoveItemInternal(item, false);
        }

        protected void RemoveItems(IEnumerable<object> items, bool updateLayout = true)
        {
            pendingItems = items.ToList();
            foreach (object item in items)
            {
                RemoveItem(item);
            }
            pendingItems = null;

            if (updateLayout)
            {
                UpdateContainerLayout();
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Keeps the requested value only for a collapsible container or one whose parent is
        /// collapsed, so a parent can collapse non-collapsible children; in every other case the
        /// value becomes false.
        /// </summary>
        private static object OnIsCollapsedCoerced(RadObject d, object baseValue)
        {
            RadDiagramContainerShape container = d as RadDiagramContainerShape;
            if (container != null)
            {
                if (container.IsCollapsible
                    || (container.ParentContainer != null && container.ParentContainer.IsCollapsed))
                {
                    return baseValue;
                }
            }

            return false;
        }
        
        private static void OnIsCollapsedPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            RadDiagramContainerShape container = d as RadDiagramContainerShape;
            if(container!=null)
            {
                container.OnIsCollapsedChanged((bool)e.NewValue, (bool)e.OldValue);
            }
        }

        /// <summary>
        /// Moves the collection-changed subscription from the old source to the new one. An
        /// observable source is refused while Items already has entries. The source's RadElement
        /// entries are then copied into Items under isInnerChange so the Items guard does not
        /// throw.
        /// </summary>
        private static void OnItemsSourcePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var container = d as RadDiagramContainerShape;
            if (container == null)
            {
                return;
            }

            var oldObs = e.OldValue as INotifyCollectionChanged;
            if (oldObs != null)
            {
                oldObs.CollectionChanged -= container.OnItemsSourceCollectionChanged;
            }

            var newObs = e.NewValue as INotifyCollectionChanged;
            if (newObs != null)
            {
                if (container.Items.Any())
                {
                    throw new InvalidOperationException("The ItemsSource cannot be used while the Items collection is used. Please clear the Items collection first.");
                }

                newObs.CollectionChanged += container.OnItemsSourceCollectionChanged;
            }

            container.isInnerChange = true;
            if (container.ItemsSource != null)
            {
                container.Items.AddRange((from x in container.ItemsSource.OfType<RadElement>() select x));
            }
            container.isInnerChange = false;
        }

        private static void OnIsDropEnabledPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var element = d as RadDiagramContainerShape;
            if (element != null)
            {
                element.OnIsDropEnabledPropertyChanged((bool)e.OldValue, (bool)e.NewValue);
            }
        }

        private static void OnIsCollapsiblePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var element = d as RadDiagramContainerShape;
            if (element != null)
            {
                element.OnIsCollapsiblePropertyChanged((bool)e.NewValue);
            }
        }

        /// <summary>
        /// Shows or collapses the toggle button and remeasures so the header height follows.
        /// </summary>
        private void OnIsCollapsiblePropertyChanged(bool newValue)
        {
            this.toggleCollapseButton.Visibility = newValue ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            this.InvalidateMeasure();
        }

        /// <summary>
        /// When an item is given a new parent container, it is removed from the old parent's Items,
        /// so setting the parent is enough to move a child between containers.
        /// </summary>
        private static void OnParentContainerChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var oldParent = e.OldValue as RadDiagramContainerShape;

            if (d is RadElement && oldParent != null)
            {
                oldParent.Items.Remove((RadElement)d);
            }
        }

        private static void SetParentContainer(RadObject obj, RadDiagramContainerShape value)
        {
            obj.SetValue(ParentContainerProperty, value);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// An undoable add registers a command that adds on execute and, on undo, removes the item
        /// from the container and from the diagram.
        /// </summary>
        private void AddItem(object item, bool isUndoable, Point? position = null)
        {
            if (isUndoable)
            {
                this.undoRedoService.ExecuteCommand(new UndoableDelegateCommand(
                    "Container Add",
                    x => this.AddItemInternal(item, position),
                    x => this.RemoveItemInternal(item, true)));
            }
            else
            {
                this.AddItemInternal(item, position);
            }
        }

        /// <summary>
        /// Null items are ignored. When the diagram maps this shape to a data item, the item goes
        /// into that data item; otherwise it goes into Items, unless ItemsSource is bound.
        /// Connections of the added shape are then moved into the container GetSupremumContainer
        /// returns for their two ends.
        /// </summary>
        private void AddItemInternal(object item, Point? position = null)
        {
            if (item == null)
            {
                return;
            }

            IContainerItem containerItem = null;
            RadObject itemAsObject = item as RadObject;

            if (this.Diagram != null)
            {
                containerItem = this.Diagram.GetItemFromContainer(this) as IContainerItem;

                if (itemAsObject == null)
                {
                    itemAsObject = this.Diagram.GetContainerFromItem(item) as RadObject;
                }
            }

            if (containerItem != null)
            {
                containerItem.AddItem(item);                
            }
            else if (this.ItemsSource == null)
            {
                IShape shape = item as IShape;
                if (shape != null && position.HasValue)
                {
                    shape.Position = position.Value;
                }

                // A non-RadElement item is added as null here because of the as cast.
                this.Items.Add(item as RadElement);
            }

            if (this.Diagram != null)
            {
                var shape = this.Diagram.GetContainerFromItem(item) as IShape;
                if (shape != null)
                {
                    var links = this.Diagram.GetConnectionsForShape(shape).Where(c => c.Source != null)
                        .GroupBy(con => con.Source.GetSupremumContainer(con.Target));

                    foreach (var linkGroup in links.Where(g => g.Key != null))
                    {
                        var mappedLinks = linkGroup.Select(g => this.Diagram.GetItemFromContainer(g));
                        AddLinksToContainerShape(linkGroup.Key, mappedLinks);
                    }

                    // When the added item is itself a container, the connections of all its
                    // descendants are moved into the proper containers as well.
                    var supremumcontainerShape = shape as IContainerShape;
                    if (supremumcontainerShape != null)
                    {
                        AddConnectionsToSupremumContainer(supremumcontainerShape);
                    }

                    // The position is applied again after the links are moved, since the earlier
                    // assignment runs only in the Items branch.
                    if (position.HasValue)
                    {
                        shape.Position = position.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Refits the content area to the current bounds, once the shape is loaded.
        /// </summary>
        protected void UpdateContentBounds()
        {
            if (this.isLoaded)
            {
                this.ContentBounds = this.CalculateContentBounds(this.Bounds);
            }
        }

        /// <summary>
        /// Links that are part of the current batch are skipped so they are not added twice, once
        /// by the batch and once here.
        /// </summary>
        private void AddLinksToContainerShape(IContainerShape container, IEnumerable<object> links)
        {
            if (pendingItems != null)
            {
                links = links.Where(l => !pendingItems.Contains(l)).ToList();
            }

            foreach (object link in links)
            {
                container.AddItem(link);
            }
        }

        /// <summary>
        /// For every shape below the given container, links that have no parent container yet and
        /// have both ends set are handed to the container GetSupremumContainer returns for those
        /// ends.
        /// </summary>
        private void AddConnectionsToSupremumContainer(IContainerShape containerShape)
        {
            var childrenShapes = containerShape.GetItemsRecursively().OfType<IShape>();

            foreach (var shape in childrenShapes)
            {
                var links = this.Diagram.GetConnectionsForShape(shape).Where(c => GetParentContainer(c as RadObject) == null);

                foreach (var link in links)
                {
                    IContainerShape supremumContainer = null;
                    if (link.Source != null && link.Target != null)
                    {
                        supremumContainer = link.Source.GetSupremumContainer(link.Target);
                    }

                    if (supremumContainer != null)
                    {
                        supremumContainer.AddItem(this.Diagram.GetItemFromContainer(link));
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors AddItemInternal: the item leaves the data item or Items, then links held by
        /// containers other than the shape's own parent are removed from them. With
        /// removeFromDiagram, used by undo of an add, the item also leaves the graph source or the
        /// diagram's items.
        /// </summary>
        private void RemoveItemInternal(object item, bool removeFromDiagram)
        {
            IContainerItem containerItem = null;

            if (this.Diagram != null)
            {
                containerItem = this.Diagram.GetItemFromContainer(this) as IContainerItem;    
            }

            if (containerItem!= null)
            {
                containerItem.RemoveItem(item);
            }
            else if (this.ItemsSource == null)
            {
                this.Items.Remove(item as RadElement);
            }

            if (this.Diagram != null)
            {
                IShape shape = this.Diagram.GetContainerFromItem(item) as IShape;
                if (shape != null)
                {
                    var links = this.Diagram.GetConnectionsForShape(shape).GroupBy(con => con.ParentContainer);
                    foreach (var linkGroup in links.Where(g => g.Key != null && g.Key != shape.ParentContainer))
                    {
                        var mappedLinks = linkGroup.Select(g => this.Diagram.GetItemFromContainer(g));
                        RemoveLinksFromContainerShape(linkGroup.Key, mappedLinks);
                    }
                }

                var containerShape = shape as IContainerShape;
                if (containerShape != null)
                {
                    this.RemoveConnectionsFromSupremumContainer(containerShape);    
                }                

                if (removeFromDiagram)
                {                    
                    if (this.Diagram.GraphSource != null)
                    {
                        var observaleSource = this.Diagram.GraphSource as IObservableGraphSource;
                        if (observaleSource != null)
                        {
                            observaleSource.RemoveNode(item);
                        }
                    }
                    else
                    {
                        this.Diagram.Items.Remove(item as RadItem);
                    }
                }
            }
        }
            
        /// <summary>
        /// As in AddLinksToContainerShape, links inside the current batch are left to the batch
        /// itself.
        /// </summary>
        private void RemoveLinksFromContainerShape(IContainerShape container, IEnumerable<object> links)
        {
            if (pendingItems != null)
            {
                links = links.Where(l => !pendingItems.Contains(l)).ToList();
            }

            foreach (var link in links)
            {
                container.RemoveItem(link);
            }
        }

        /// <summary>
        /// For every shape below the given container, a link is removed from its parent container
        /// when that parent is neither the given container nor one of the shapes below it.
        /// </summary>
        private void RemoveConnectionsFromSupremumContainer(IContainerShape containerShape)
        {
            var ownedShapes = containerShape.GetItemsRecursively().OfType<IShape>();
            foreach (var item in ownedShapes)
            {
                foreach (var link in this.Diagram.GetConnectionsForShape(item))
                {
                    var parentContainer = link.ParentContainer;
                    if (parentContainer != null && parentContainer != containerShape && !ownedShapes.Contains(parentContainer))
                    {
                        parentContainer.RemoveItem(this.Diagram.GetItemFromContainer(link));
                    }
                }
            }
        }

        /// <summary>
        /// Shifts every child shape by the accumulated delta with isInnerChildUpdate set, so the
        /// children's Bounds notifications do not refit the container. Polyline and spline
        /// connections also have their start, end and intermediate points shifted, but only when no
        /// layout is running.
        /// </summary>
        private void UpdatePosition()
        {
            if (!this.isInternalUpdate)
            {
                this.isInnerChildUpdate = true;
                foreach (IShape childItem in this.ChildrenItems.OfType<IShape>().ToArray())
                {
                    childItem.Position = childItem.Position.Add(this.positionChange);
                }

                    if (this.ServiceLocator != null && this.ServiceLocator.LayoutService != null && !this.ServiceLocator.LayoutService.IsLayouting)
                {
                    foreach (var connection in this.ChildrenItems.OfType<IConnection>())
                    {
                        if (connection.ConnectionType == ConnectionType.Polyline || connection.ConnectionType == ConnectionType.Spline)
                        {
                            connection.StartPoint = connection.StartPoint.Add(this.positionChange);
                            connection.EndPoint = connection.EndPoint.Add(this.positionChange);
                            for (int i = 0; i < connection.ConnectionPoints.Count; i++)
                            {
                                connection.ConnectionPoints[i] = connection.ConnectionPoints[i].Add(this.positionChange);
                            }
                        }

                        // Each connection is refreshed after the shapes move so its ends follow
                        // them.
                        connection.Update(false);
                    }
                }

                this.isInnerChildUpdate = false;
                this.positionChange = new Point();
            }

            // MinBounds is refreshed even when the children were not moved.
            this.MinBounds = this.CalculateMinShapeBounds();
        }

        /// <summary>
        /// Forwards manager drag events to the overridable handlers with empty arguments.
        /// </summary>
        private void OnDragEnterManager(object sender, DragEventArgs e)
        {
            DragItemsEventArgs arguments = new DragItemsEventArgs();
            this.OnDragEnter(arguments);           
        }
        
        private void OnDragLeaveManager(object sender, DragEventArgs e)
        {
            DragItemsEventArgs arguments = new DragItemsEventArgs();            
            this.OnDragLeave(arguments);
        }

        /// <summary>
        /// Applies the collapsed state to the container and its items.
        /// </summary>
        private void UpdateCollapsedState(bool isChanging)
        {
            // Collapsing walks all descendants, collapses and deselects them and records which
            // ones it changed; container descendants that were visible are hidden.
            if (this.IsCollapsed)
            {
                foreach (var item in this.GetItemsRecursively())
                {
                    if (!item.IsCollapsed)
                    {
                        item.IsCollapsed = true;
                        this.collapsedItems.Add(item);
                    }

                    item.IsSelected = false;

                    if (item.Visibility == ElementVisibility.Visible)
                    {
                        this.visibilityCollapsedItems.Add(item);
                        var collapseable = item as IContainerShape;
                        if (collapseable != null)
                        {
                            collapseable.Visibility = ElementVisibility.Collapsed;
                        }
                    }
                }

                // Only a real state change saves the resizing flag, minimum height and height
                // before shrinking the shape to the header, so a reapply at load does not
                // overwrite saved values.
                if (isChanging)
                {
                    this.RestoredIsResizingEnabled = this.IsResizingEnabled;
                    this.IsResizingEnabled = false;
                    this.isConnectionsDurty = true;

                    if (this.MinHeight > 0)
                    {
                        this.RestoredMinHeight = this.MinHeight;
                        this.MinHeight = 0;
                    }

                    if (this.Height > 0)
                    {
                        this.RestoredHeight = this.Height;
                        this.Height = this.HeaderHeight;
                    }
                }
            }
            else
            {
                // Expanding reverts only the recorded items; the lists are cleared only on a real
                // change, so a reapply at load keeps them.
                foreach (var item in this.collapsedItems)
                {
                    item.IsCollapsed = false;
                }

                foreach (var item in this.visibilityCollapsedItems)
                {
                    item.Visibility = ElementVisibility.Visible;
                }

                if (isChanging)
                {
                    this.IsResizingEnabled = this.RestoredIsResizingEnabled;
                    this.collapsedItems.Clear();
                    this.visibilityCollapsedItems.Clear();
                    this.isConnectionsDurty = true;

                    if (this.RestoredMinHeight > 0)
                    {
                        this.MinHeight = this.RestoredMinHeight;
                    }

                    // The saved height is used only if it exceeds the header; otherwise the
                    // default of 100 is used. For example a saved 120 with a 20 header restores
                    // 120, and a saved 0 gives 100.
                    if (this.RestoredHeight > this.HeaderHeight)
                    {
                        this.Height = this.RestoredHeight;
                    }
                    else
                    {
                        this.Height = 100;         
                    }
                }
            }

            // The button is synced from the property unless the change came from the button click
            // itself.
            if (this.toggleCollapseButton != null && !this.isInnerChange)
            {
                this.toggleCollapseButton.IsChecked = this.IsCollapsed;
            }
            
            var diagramElement = this.Diagram as RadDiagramElement;
            if (diagramElement != null)
            {
                diagramElement.UpdateManipulationAdornerState();
            }
        }

        /// <summary>
        /// Refreshes and deselects every connection under this container, nested ones included,
        /// after its children were collapsed or expanded.
        /// </summary>
        private void UpdateChildrenConnections()
        {
            if (this.Diagram != null)
            {
                var connections = this.Diagram.GetConnectionsForShapeRecursively(this);
                foreach (var item in connections)
                {
                    item.Update(false);
                    item.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Content bounds are not refitted during a batch or while undo-redo is running, but
        /// MinBounds is always refreshed once loaded.
        /// </summary>
        protected void UpdateContainerLayout()
        {
            if (this.isLoaded)
            {
                if (this.pendingItems == null)
                {
                    if (this.ServiceLocator == null || !this.ServiceLocator.UndoRedoService.IsActive)
                    {
                        UpdateContentBounds();
                    }
                }

                this.MinBounds = this.CalculateMinShapeBounds();
            }
        }

        /// <summary>
        /// When the header size changes, the content area is computed if still empty, and the shape
        /// is resized around it so the new header height is taken into account.
        /// </summary>
        private void HeaderPresenterSizeChanged(object sender, EventArgs e)
        {
            if (ContentBounds == Rect.Empty)
            {
                UpdateContentBounds();
            }
            
            if (this.ContentBounds != Rect.Empty)
            {
                this.UpdateShapeBounds(this.ContentBounds);
            }
        }

        /// <summary>
        /// Mirrors the bound source's adds, removes and resets into Items under isInnerChange;
        /// replace and move are not mirrored.
        /// </summary>
        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            isInnerChange = true;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        this.Items.Add(item as RadItem);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        this.Items.Remove(item as RadItem);
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    this.Items.Clear();
                    break;
            }
            isInnerChange = false;
        }

        /// <summary>
        /// Registers each item with the diagram if it is not already there, through the observable
        /// graph source when one exists or else as a shape, connection or plain item. Each item
        /// then gets this container as parent and a single ChildPropertyChanged subscription, since
        /// the handler is removed before it is added.
        /// </summary>
        private void InitializeItems(IEnumerable items)
        {
            if (this.Diagram != null && !isDeserializing)
            {
                foreach (object o in items)
                {
                    if (!this.Diagram.Items.Contains(o))
                    {
                        if (this.Diagram.GraphSource != null)
                        {
                            var observaleSource = this.Diagram.GraphSource as IObservableGraphSource;
                            if (observaleSource != null)
                            {
                                this.AddNodeToSourceRecursively(o, observaleSource);
                            }
                        }
                        else
                        {
                            var shape = o as IShape;
                            var line = o as IConnection;
                            if (shape != null)
                            {
                                this.Diagram.AddShape(shape, null, false);
                            }
                            else if (line != null)
                            {
                                this.Diagram.AddConnection(line, false);
                            }
                            else
                            {
                                this.Diagram.Items.Add(o as RadItem);
                            }
                        }
                    }

                    var diagramItem = this.Diagram.GetContainerFromItem(o);
                    if (diagramItem != null)
                    {
                        diagramItem.PropertyChanged -= this.ChildPropertyChanged;
                        diagramItem.PropertyChanged += this.ChildPropertyChanged;
                        SetParentContainer((RadObject)diagramItem, this);
                    }
                }

                // After registration the children are restacked above the container, the collapsed
                // state is reapplied without resizing, and the layout is refitted.
                this.EnsureZIndices();
                this.UpdateCollapsedState(false);
                this.UpdateContainerLayout();
            }
        }

        /// <summary>
        /// Children of a container data item are added before the item itself, depth first,
        /// skipping those already in the diagram; links go through AddLink and everything else
        /// through AddNode.
        /// </summary>
        private void AddNodeToSourceRecursively(object itemToAdd, IObservableGraphSource observaleSource)
        {
            IContainerItem containerItem = itemToAdd as IContainerItem;
            if (containerItem != null && this.Diagram != null)
            {
                foreach (var item in containerItem.Items)
                {
                    if (!this.Diagram.Items.Contains(item))
                    {
                        AddNodeToSourceRecursively(item, observaleSource);
                    }
                }
            }

            var link = itemToAdd as ILink;

            if (link != null)
            {
                observaleSource.AddLink(link);
            }
            else
            {
                observaleSource.AddNode(itemToAdd);
            }
        }

        /// <summary>
        /// A child's move, resize or rotation refits the container unless the container is causing
        /// it; a child's ZIndex change restacks the children.
        /// </summary>
        private void ChildPropertyChanged(object sender, PropertyEventArgs e)
        {
            if (e.PropertyName == "Bounds" || e.PropertyName == "RotationAngle")
            {
                var visual = sender as IDiagramItem;
                if (visual != null && !this.isInternalUpdate && !this.isInnerChildUpdate)
                {
                    this.OnChildBoundsChanged(visual);
                }
            }
            else if (e.PropertyName == "ZIndex")
            {
                this.EnsureZIndices();
            }
        }

        /// <summary>
        /// Grows the rectangle by the container margin on each side and by the header height on
        /// top, or shrinks it when isPositiveInflation is false. With margin m and header h,
        /// (50,50,100,80) becomes (50-m, 50-m-h, 100+2m, 80+2m+h); width and height never drop
        /// below zero.
        /// </summary>
        private Rect InflateBounds(Rect bounds, bool isPositiveInflation = true)
        {
            double offsetSign = isPositiveInflation ? Telerik.Windows.Diagrams.Core.DiagramConstants.ContainerMargin : -Telerik.Windows.Diagrams.Core.DiagramConstants.ContainerMargin;
            double heightOffsetSign = isPositiveInflation ? this.HeaderHeight : -this.HeaderHeight;

            double width = Math.Max(0, bounds.Width + 2 * offsetSign);
            double height = Math.Max(0, bounds.Height + 2 * offsetSign + heightOffsetSign);
            double x = bounds.X - offsetSign;
            double y = bounds.Y - offsetSign - heightOffsetSign;

            return new Rect(x, y, width, height);
        }

        /// <summary>
        /// Shifts the children and their connections by one shared amount so that the lowest of
        /// them sits one above the container. For example a container at ZIndex 5 with a lowest
        /// child at 2 gives a shift of 4, putting that child at 6; a negative container ZIndex
        /// counts as 0.
        /// </summary>
        private void EnsureZIndices()
        {
            if (!this.zIndexManipulationInProgress)
            {
                this.zIndexManipulationInProgress = true;
                if (this.Diagram != null && this.ChildrenItems.Any())
                {
                    var connections = this.Diagram.GetConnectionsForShapeRecursively(this);
                    var diagramItems = this.ChildrenItems.Union(connections).Where(x => x != null);
                    if (!diagramItems.Any())
                    {
                        return;
                    }

                    int minZIndex = diagramItems.Min(i => i.ZIndex);
                    var difference = Math.Max(0, this.ZIndex) - minZIndex + 1;

                    foreach (var diagramItem in diagramItems)
                    {
                        diagramItem.ZIndex += difference;
                    }
                }

                this.zIndexManipulationInProgress = false;
            }
        }

        private void UpdateDropVisualState()
        {
        }

        /// <summary>
        /// Moves and resizes the shape to wrap the given content, inside isInternalUpdate so the
        /// Bounds notification does not refit content again. While collapsed the height is left at
        /// the header and only RestoredHeight grows, so expanding still fits the children.
        /// </summary>
        private void UpdateShapeBounds(Rect contentBounds)
        {            
            this.isInternalUpdate = true;

            Rect bounds = this.CalculateShapeBounds(contentBounds);
            this.Position = bounds.TopLeft();
            this.Width = Math.Max(this.MinWidth, bounds.Width);

            if (!this.IsCollapsed)
            {
                this.Height = Math.Max(this.MinHeight, bounds.Height);
            }
            else
            {
                if (this.RestoredHeight < bounds.Height)
                {
                    this.RestoredHeight = Math.Max(this.MinHeight, bounds.Height);
                }
            }

            this.isInternalUpdate = false;
            this.MinBounds = this.CalculateMinShapeBounds();
        }
        #endregion

        #region ISupportMouseOver

        /// <summary>
        /// Exposes the element's mouse-over state through the interface.
        /// </summary>
        bool ISupportMouseOver.IsMouseOver
        {
            get
            {
                return this.IsMouseOver;
            }
        }

        #endregion
    }
}
