using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows;
using Telerik.Windows.Diagrams.Core;
using WFHorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI.Diagrams
{
	/// <summary>
	/// Represents an item, hosted in a RadDiagram.  Tipical implementations of this class are the shapes, connectors, groups and decorators.
	/// </summary>
	public abstract partial class RadDiagramItem : FrameworkElement, IDiagramItem, ISerializable, ISupportMouseOver, IPropertyChanged, IGroupable, ISupportManipulation, ISupportVirtualization, IContainerChild, ICollapsible
	{
		#region Constants

		/// <summary>
		/// Name of the editing text box part. It is not referenced by the editing code shown here,
		/// which creates its own RadTextBoxControlElement.
		/// </summary>
		private const String PartEditTextBox = "EditTextBox";

		#endregion

        /// <summary>
        /// Identifies the <see cref="IsSelected"/> property.
        /// </summary>
        public static readonly RadProperty IsSelectedProperty = RadProperty.Register(
           "IsSelected", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(
               false, OnIsSelectedPropertyChanged) { CoerceValueCallback = CoerceIsSelected });

        /// <summary>
		/// Identifies the <see cref="Position"/> property.
		/// </summary>
		public static readonly RadProperty PositionProperty = RadProperty.Register(
			"Position", typeof(Telerik.Windows.Diagrams.Core.Point), typeof(RadDiagramItem), new RadPropertyMetadata(
			new Telerik.Windows.Diagrams.Core.Point(0, 0), OnPositionPropertyChanged) { CoerceValueCallback = OnPositionPropertyCoerced });

		/// <summary>
		/// Identifies the <see cref="IsInEditMode"/> property.
		/// </summary>
        public static readonly RadProperty IsInEditModeProperty = RadProperty.Register(
            "IsInEditMode", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(
                false, OnIsInEditModePropertyChanged) { CoerceValueCallback = CoerceIsInEditMode });

		/// <summary>
		/// Identifies the <see cref="IsEditable"/> property.
		/// </summary>
		public static readonly RadProperty IsEditableProperty = RadProperty.Register(
			"IsEditable", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(
				true, OnIsEditablePropertyChanged));

		/// <summary>
		/// Gets the identifier for the EditTemplate dependency property.
		/// </summary>
		public static readonly RadProperty EditTemplateProperty = RadProperty.Register(
			"EditTemplate", typeof(Telerik.Windows.Diagrams.Core.DataTemplate), typeof(RadDiagramItem), new RadPropertyMetadata(
			null));

		/// <summary>
		/// Identifies the <see cref="Stroke"/> property.
		/// </summary>
        public static readonly RadProperty StrokeProperty = RadProperty.Register(
            "Stroke", typeof(System.Drawing.Brush), typeof(RadDiagramItem), new RadPropertyMetadata());

		/// <summary>
		/// Identifies the <see cref="StrokeThickness"/> property.
		/// </summary>
        public static readonly RadProperty StrokeThicknessProperty = RadProperty.Register(
            "StrokeThickness", typeof(double), typeof(RadDiagramItem), new RadPropertyMetadata(
                1.0, OnStrokeThicknessPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="StrokeDashArray"/> property.
		/// </summary>
        public static readonly RadProperty StrokeDashArrayProperty = RadProperty.Register(
            "StrokeDashArray", typeof(DoubleCollection), typeof(RadDiagramItem), new RadPropertyMetadata(
                new DoubleCollection(), OnStrokeDashArrayPropertyChanged));

		/// <summary>
		/// Indicates the property <see cref="Group"/> has been changed.
		/// </summary>
        public static readonly RadProperty GroupProperty = RadProperty.Register(
            "Group", typeof(IGroup), typeof(RadDiagramItem), new RadPropertyMetadata(
                null, OnGroupPropertyChanged));

		/// <summary> Identifies the <see cref="IsResizingEnabled"/> property.</summary>
		public static readonly RadProperty IsResizingEnabledProperty = RadProperty.Register("IsResizingEnabled", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(true));

		/// <summary> Identifies the <see cref="IsRotationEnabled"/> property.</summary>
		public static readonly RadProperty IsRotationEnabledProperty = RadProperty.Register("IsRotationEnabled", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(true));

		/// <summary> Identifies the <see cref="IsDraggingEnabled"/> property.</summary>
		public static readonly RadProperty IsDraggingEnabledProperty = RadProperty.Register("IsDraggingEnabled", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(true));

		/// <summary> Identifies the <see cref="IsConnectorsManipulationEnabled"/> property.</summary>
		public static readonly RadProperty IsConnectorsManipulationEnabledProperty = RadProperty.Register("IsConnectorsManipulationEnabled", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(true));

		/// <summary> Identifies the <see cref="IsManipulationAdornerVisible"/> property.</summary>
		public static readonly RadProperty IsManipulationAdornerVisibleProperty = RadProperty.Register("IsManipulationAdornerVisible", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(true));

		/// <summary> Identifies the <see cref="AllowDelete"/> property.</summary>
		public static readonly RadProperty AllowDeleteProperty = RadProperty.Register("AllowDelete", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(true));

		/// <summary> Identifies the <see cref="AllowCut"/> property.</summary>
		public static readonly RadProperty AllowCutProperty = RadProperty.Register("AllowCut", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(true));

		/// <summary> Identifies the <see cref="AllowCopy"/> property.</summary>
		public static readonly RadProperty AllowCopyProperty = RadProperty.Register("AllowCopy", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(true));

		/// <summary> Identifies the <see cref="AllowPaste"/> property.</summary>
		public static readonly RadProperty AllowPasteProperty = RadProperty.Register("AllowPaste", typeof(bool), typeof(RadDiagramItem), new RadPropertyMetadata(true));

		/// <summary>Occurs when this element is about to be edited. The EditItem method is called only if this event hasn't been canceled.</summary>
		public event EventHandler BeginEdit;

		#region Fields

		/// <summary>
		/// Identifies the <see cref="EndEdit"/> routed event.
		/// </summary>
		public static readonly RoutedEvent EndEditEvent;
		
		/// <summary> The editTextBox </summary>
		protected RadTextBoxControlElement editTextBox;

		/// <summary>
		/// Set only for the duration of CancelEdit. While it is set, leaving edit mode skips the
		/// undoable commit, and EndEdit reports the edit as not committed.
		/// </summary>
		private bool cancelEdit;
		/// <summary>
		/// Written by RaisePreviewEndEdit on every attempt to leave edit mode. It is false when a
		/// PreviewEndEdit handler cancelled the attempt.
		/// </summary>
		private bool commitChanges;
		/// <summary>
		/// Last strictly positive size seen by ActualSize. It starts as an empty size, so an item
		/// that was never measured reports that.
		/// </summary>
		private Telerik.Windows.Diagrams.Core.Size lastActualSize = new Telerik.Windows.Diagrams.Core.Size();
		/// <summary>
		/// Backing copy of Position. Both the Position setter and the property-changed callback
		/// write it, so it also follows values set through SetValue.
		/// </summary>
		private Telerik.Windows.Diagrams.Core.Point positionCache = new Telerik.Windows.Diagrams.Core.Point(0, 0);
		private Binding visibilityBinding;
		private bool isCollapsed;
		private object content;

		#endregion

		#region Ctor

		/// <summary>
		/// Initializes a new instance of the <see cref="RadDiagramItem"/> class.
		/// </summary>
		protected RadDiagramItem()
		{
			// Baseline for the undo of an edit. It is replaced with the text box text each time
			// edit mode is entered.
			this.oldContent = string.Empty;
			// Every new item gets a fresh GUID string as its Id. Deserialize overwrites it, so a
			// loaded item keeps its saved identity.
			var id = Guid.NewGuid();
			this.Id = id.ToString();
		}

		#endregion

		string oldContent;

		/// <summary>
		/// Called when the <see cref="P:IDiagramItem.Template" /> template property changes.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// If the template is applied while already in edit mode, the editor is customized
			// again. GoToEditMode does nothing when no text box exists yet.
			if (this.IsInEditMode)
			{
				this.GoToEditMode();
			}

			this.UpdateVisualStates();
		}

		/// <summary> Restores the state of this item from the specified serialization info. </summary>
		/// <param name="info"> The serialization info. </param>
		public virtual void Deserialize(SerializationInfo info)
		{
			// Id is read without a null check, unlike the other keys, so the serialized data must
			// carry it.
			this.Id = info["Id"].ToString();
			if (info["Content"] != null)
			{
				// Content comes back as whatever was stored. Serialize writes it with ToString, so
				// non-string content is restored as text.
				this.Content = info["Content"];
			}

			if (info["Stroke"] != null)
			{
				// Stroke round-trips only as a solid colour in HTML notation, matching what
				// Serialize writes.
				this.Stroke = new SolidBrush(ColorTranslator.FromHtml(info["Stroke"].ToString()));
			}
			else
			{
				// An absent key resets the property rather than keeping the current value. This
				// keeps a reloaded item from retaining earlier styling.
				CommonExtensions.ClearIfNoBindingAndSet(this, StrokeProperty);
			}

			if (info["StrokeThickness"] != null)
			{
				// The invariant culture matches Utils.ToInvariant in Serialize, so "1.5" is read
				// as 1.5 even under a culture that uses a comma for decimals.
				this.StrokeThickness = Convert.ToDouble(info["StrokeThickness"], System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				CommonExtensions.ClearIfNoBindingAndSet(this, StrokeThicknessProperty);
			}

			// A stored value of "1 0 " is handled like a missing value and resets the dash array
			// instead of being parsed.
			if (info["StrokeDashArray"] != null && info["StrokeDashArray"].ToString() != "1 0 ")
			{
				this.StrokeDashArray = Telerik.Windows.Diagrams.Core.Utils.ToDoubleCollection(info["StrokeDashArray"].ToString());
			}
			else
			{
				CommonExtensions.ClearIfNoBindingAndSet(this, StrokeDashArrayProperty);
			}

			if (info["IsEditable"] != null)
			{
				this.IsEditable = SerializationExtensions.GetBoolean(info["IsEditable"].ToString());
			}
			else
			{
				CommonExtensions.ClearIfNoBindingAndSet(this, IsEditableProperty);
			}

			// Unlike the keys above, a missing Opacity leaves the current opacity unchanged.
			// Serialize omits the key when the opacity is 1.
			if (info["Opacity"] != null)
			{
				this.Opacity = Convert.ToDouble(info["Opacity"], System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		/// <summary> Stores the state of this item in a serialization info. </summary>
		/// <returns> The serialization info. </returns>
		public virtual SerializationInfo Serialize()
		{
			// Only locally set values are added to the core info. Defaults and inherited values
			// are not written, so on load they fall back to the reset branches.
			SerializationInfo info = Telerik.Windows.Diagrams.Core.SerializationExtensions.GetSerializationInfo(this);
			// Content that is a RadElement is not serialized. Any other non-null content is stored
			// as its ToString text.
			if (!(this.Content is RadElement) && this.Content != null)
			{
				info["Content"] = this.Content.ToString();
			}

			// Only a local SolidBrush is written; any other brush type is dropped.
			if (Telerik.Windows.Diagrams.Core.CommonExtensions.IsLocalValueSet(this, StrokeProperty) && this.Stroke != null && this.Stroke is SolidBrush)
			{
				info["Stroke"] = ColorTranslator.ToHtml(((SolidBrush)this.Stroke).Color);
			}

			if (Telerik.Windows.Diagrams.Core.CommonExtensions.IsLocalValueSet(this, IsEditableProperty))
			{
				info["IsEditable"] = this.IsEditable;
			}

			if (Telerik.Windows.Diagrams.Core.CommonExtensions.IsLocalValueSet(this, StrokeThicknessProperty))
			{
				info["StrokeThickness"] = Telerik.Windows.Diagrams.Core.Utils.ToInvariant(this.StrokeThickness);
			}

			if (Telerik.Windows.Diagrams.Core.CommonExtensions.IsLocalValueSet(this, StrokeDashArrayProperty) && this.StrokeDashArray != null)
			{
				info["StrokeDashArray"] = Telerik.Windows.Diagrams.Core.Utils.ToInvariant(this.StrokeDashArray);
			}

			// Full opacity is the value that gets omitted. Deserialize leaves opacity untouched
			// when the key is absent.
			if (this.Opacity != 1d)
			{
				info["Opacity"] = Telerik.Windows.Diagrams.Core.Utils.ToInvariant(this.Opacity);
			}

			return info;
		}

		void IDiagramItem.Initialize(IGraphServiceLocator serviceLocator, IGraphInternal graph)
		{
			this.Initialize(serviceLocator, graph);
		}

        /// <summary>
        /// Called when the parent of this element changes.
        /// </summary>
        protected override void OnParentChanged(RadElement previousParent)
        {
            base.OnParentChanged(previousParent);

            // Detaching from a parent changes nothing. Diagram-wide settings are copied only when
            // the item lands somewhere under a RadDiagramElement.
            if (Parent == null)
                return;

            var diagramParent = this.FindAncestor<RadDiagramElement>();
            if (diagramParent == null)
                return;

            InitializeGlobalSettingsFromDiagram(diagramParent);
        }

        /// <summary> Do the binding from Properties of RadDiagram to RadDiagramItem. </summary>
        /// <param name="diagramParent"> The diagram parent. </param>
        protected virtual void InitializeGlobalSettingsFromDiagram(RadDiagramElement diagramParent)
        {
            // A value the item set locally wins. Any other value is overwritten with the diagram's
            // setting each time the parent changes.
            if (this.GetValueSource(IsResizingEnabledProperty) != ValueSource.Local)
                this.IsResizingEnabled = diagramParent.IsResizingEnabled;
            if (this.GetValueSource(IsDraggingEnabledProperty) != ValueSource.Local)
                this.IsDraggingEnabled = diagramParent.IsDraggingEnabled;
            if (this.GetValueSource(IsRotationEnabledProperty) != ValueSource.Local)
                this.IsRotationEnabled = diagramParent.IsRotationEnabled;
            if (this.GetValueSource(AllowCopyProperty) != ValueSource.Local)
                this.AllowCopy = diagramParent.AllowCopy;
            if (this.GetValueSource(AllowCutProperty) != ValueSource.Local)
                this.AllowCut = diagramParent.AllowCut;
            if (this.GetValueSource(AllowDeleteProperty) != ValueSource.Local)
                this.AllowDelete = diagramParent.AllowDelete;
            if (this.GetValueSource(AllowPasteProperty) != ValueSource.Local)
                this.AllowPaste = diagramParent.AllowPaste;
        }

		#region Public Members

		/// <summary>
		/// Occurs when a property is changed.
		/// </summary>
		public event EventHandler<PropertyEventArgs> PropertyChanged;

		/// <exclude />
		public event EventHandler<PropertyEventArgs<IGroup>> ParentGroupChanged;

		/// <exclude />
		public event CancelEventHandler PreviewBeginEdit;

		/// <exclude />
		public event CancelEventHandler PreviewEndEdit;

		/// <summary>
		/// Occurs when this <see cref="RadDiagramItem"/> calls the <see cref="RadDiagramItem.EndEdit"/> method.
		/// </summary>
		public event EventHandler<RadRoutedEditEventArgs> EndEdit;

		ItemVisibility ISupportVirtualization.VirtualizationState
		{
			// The virtualization state is kept by DiagramSurface per item, not in a field here.
			get { return DiagramSurface.GetItemVisibility(this); }
			set { DiagramSurface.SetItemVisibility(this, value); }
		}

		/// <summary> Gets or sets a value indicating whether this item is enabled for interaction. </summary>
		public virtual bool IsEnabled
		{
			// Forwards to Enabled. CoerceIsSelected and the IsInEditMode callback depend on this
			// value.
			get { return this.Enabled; }
			set { this.Enabled = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="IDiagramItem"/> is selected.
		/// </summary>
		public bool IsSelected
		{
			get { return (bool)this.GetValue(IsSelectedProperty); }
			set { this.SetValue(IsSelectedProperty, value); }
		}

		/// <summary>
		/// The angle of the rotation.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override float AngleTransform
		{
			get
			{
				return base.AngleTransform;
			}
			set
			{
				base.AngleTransform = value;
			}
		}

		/// <summary> Gets or sets the parent group </summary>
		[Browsable(false)]
		public IGroup ParentGroup
		{
			get
			{
				return (IGroup)this.GetValue(GroupProperty);
			}
			set
			{
				this.SetValue(GroupProperty, value);
			}
		}

		/// <summary> Gets the parent container. </summary>
		[Browsable(false)]
		public IContainerShape ParentContainer
		{
			get { return RadDiagramContainerShape.GetParentContainer(this); }
		}

		/// <summary>
		/// Gets or sets a value that determines the flow direction of a RadDiagramItem based on the language of text. 
		/// </summary>
		[Browsable(false)]
		public override bool RightToLeft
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
		/// Gets or sets a value indicating whether element can be horizontally stretched when larger than  its parent size.
		/// The method DesiredSize() returns the stretched elements if such returns true. 
		/// By default this property is set to true. 
		/// </summary>
		[Browsable(false)]
		public override bool StretchHorizontally
		{
			get { return base.StretchHorizontally; }
			set { base.StretchHorizontally = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether element can be vertically stretched when larger than its parent size.
		/// The method DesiredSize() returns the stretched elements if such returns true.
		/// By default this property is set to true. 
		/// </summary>
		[Browsable(false)]
		public override bool StretchVertically
		{
			get { return base.StretchVertically; }
			set { base.StretchVertically = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this item is in edit mode.
		/// </summary>
		public bool IsInEditMode
		{
			get
			{
				return (bool)this.GetValue(IsInEditModeProperty);
			}
			set
			{
				this.SetValue(IsInEditModeProperty, value);
			}
		}

		/// <summary> Determines whether this item is editable. </summary>
		public bool IsEditable
		{
			get { return (bool)this.GetValue(IsEditableProperty); }
			set
			{
				this.SetValue(IsEditableProperty, value);
			}
		}

		/// <summary> Represents the content of this item.  </summary>
		[Browsable(false)]
		public object Content
		{
			get { return this.content; }
			set
			{
				this.content = value;
				// Text always mirrors Content. string.Concat turns null into an empty string, so
				// null content gives empty text.
				this.Text = string.Concat(value);
			}
		}

		/// <summary>
		/// Gets or sets the ZIndex property which is used to order the RadDiagramItems in the RadDiagram surface.
		/// </summary>
		public override int ZIndex
		{
			get
			{
				return (int)this.GetValue(RadElement.ZIndexProperty);
			}
			set
			{
				this.SetValue(RadElement.ZIndexProperty, value);
			}
		}

		/// <summary>
		///  Gets or sets the position of this element. 
		/// </summary>
		public Telerik.Windows.Diagrams.Core.Point Position
		{
			get
			{
				// Reads the cache, not the property store.
				return this.positionCache;
			}
			set
			{
				// Equal points are ignored, so no change callback runs. The cache is updated
				// before SetValue so the getter already returns the new point during the
				// callbacks.
				if (this.positionCache != value)
				{
					positionCache = value;
					this.SetValue(RadDiagramItem.PositionProperty, value);
				}
			}
		}

		/// <summary> gets or sets the x-coordinate of the Position. </summary>
		public double X
		{
			get { return this.Position.X; }
			// Each X or Y assignment replaces the whole Position, keeping the other coordinate.
			// Setting both raises two position changes.
			set { this.Position = new Telerik.Windows.Diagrams.Core.Point(value, this.Position.Y); }
		}

		/// <summary> gets or set the y-coordinate of the Position. </summary>
		public double Y
		{
			get { return this.Position.Y; }
			set { this.Position = new Telerik.Windows.Diagrams.Core.Point(this.Position.X, value); }
		}

		/// <summary>
		/// gets or sets the bounds of RadDiagramItem.  The bounds represent the combined width and height of the node. 
		/// </summary>
		[Browsable(false)]
		public virtual Telerik.Windows.Diagrams.Core.Rect Bounds
		{
			// For example, Position (10, 20) with ActualSize 100 x 50 gives a rect from (10, 20)
			// to (110, 70).
			get { return new Telerik.Windows.Diagrams.Core.Rect(this.Position, this.ActualSize); }
		}

		/// <summary> gets or sets a value indicating whether this instance is dynamic. </summary>
		[Browsable(false)]
		public bool IsDynamic { get; set; }

		#endregion

		#region Explicit Interface Implemetation Members 
		[Browsable(false)]
		bool ICollapsible.IsCollapsed
		{
			get
			{
				return this.isCollapsed;
			}
			set
			{
				// Visibility is touched only on a real change, so repeating the same value does
				// not override a visibility set elsewhere.
				if (this.isCollapsed != value)
				{
					this.isCollapsed = value;
					this.Visibility = this.isCollapsed ? ElementVisibility.Collapsed : ElementVisibility.Visible;
				}
			}
		}

		#endregion

		#region IDiagramItem interface implementation

		/// <summary>
		/// Gets the identifier of RadDiagramItem.
		/// </summary>
		public string Id { get; internal set; }

		/// <summary>
		/// Gets or sets a brush to draw stroke of Node.
		/// </summary>
		[Browsable(false)]
		public virtual System.Drawing.Brush Stroke
		{
			get
			{
				return (System.Drawing.Brush)GetValue(StrokeProperty);
			}
			set
			{
				SetValue(StrokeProperty, value);
			}
		}

        /// <summary> Represents the preferred location of the element if its size is less than its parent size. </summary>
        [Browsable(false)]
        [Description("Represents the preferred location of the element if its size is less than its parent size.")]
        public override ContentAlignment Alignment
        {
            get => base.Alignment;
            set => base.Alignment = value;
        }

        /// <summary>
		/// Gets or sets the stroke (outline) width of Node.
		/// </summary>
		public double StrokeThickness
		{
			get
			{
				return (double)this.GetValue(StrokeThicknessProperty);
			}
			set
			{
				this.SetValue(StrokeThicknessProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the stroke dash array of RadDiagramItem.
		/// </summary>
		[Browsable(false)]
		public DoubleCollection StrokeDashArray
		{
			get
			{
				return (DoubleCollection)GetValue(StrokeDashArrayProperty);
			}
			set { SetValue(StrokeDashArrayProperty, value); }
		}

		/// <summary> Allows rotating of the item from the user interface. </summary>
		public bool IsRotationEnabled
		{
			get { return (bool)this.GetValue(IsRotationEnabledProperty); }
			set { this.SetValue(IsRotationEnabledProperty, value); }
		}

		/// <summary>
		/// Allows resizing of the item from the user interface.
		/// </summary>
		public bool IsResizingEnabled
		{
			get { return (bool)this.GetValue(IsResizingEnabledProperty); }
			set { this.SetValue(IsResizingEnabledProperty, value); }
		}

		/// <summary>
		/// Allow dragging of the item from the user interface.
		/// </summary>
		public bool IsDraggingEnabled
		{
			get { return (bool)this.GetValue(IsDraggingEnabledProperty); }
			set { this.SetValue(IsDraggingEnabledProperty, value); }
		}

		/// <summary>
		/// Allow connectors manipulation item manipulation indicator given by the user.
		/// </summary>
		public bool IsConnectorsManipulationEnabled
		{
			get { return (bool)this.GetValue(IsConnectorsManipulationEnabledProperty); }
			set { this.SetValue(IsConnectorsManipulationEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the manipulation adorned is visible.
		/// </summary>
		public bool IsManipulationAdornerVisible
		{
			get { return (bool)this.GetValue(IsManipulationAdornerVisibleProperty); }
			set { this.SetValue(IsManipulationAdornerVisibleProperty, value); }
		}

		/// <summary> Determines whether this item can be deleted. </summary>
		public bool AllowDelete
		{
			get { return (bool)this.GetValue(AllowDeleteProperty); }
			set { this.SetValue(AllowDeleteProperty, value); }
		}

		/// <summary> Determines whether the RadDiagram allows the user to cut out content  from this item. </summary>
		public bool AllowCut
		{
			get { return (bool)this.GetValue(AllowCutProperty); }
			set { this.SetValue(AllowCutProperty, value); }
		}

		/// <summary> Determines whether the RadDiagram allows the user to copy content of this item. </summary>
		public bool AllowCopy
		{
			get { return (bool)this.GetValue(AllowCopyProperty); }
			set { this.SetValue(AllowCopyProperty, value); }
		}

        /// <summary> Determines whether the RadDiagram allows the user to paste copied content into this item. </summary>
        public bool AllowPaste
        {
            get { return (bool)this.GetValue(AllowPasteProperty); }
            set { this.SetValue(AllowPasteProperty, value); }
        }

		/// <exclude />
		[Obsolete("Use the ServiceLocator property instead.")]
		protected internal IGraphServiceLocator Services
		{
			get
			{
				if (this.Diagram != null)
				{
					return this.Diagram.ServiceLocator;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets a value indication sif this item is selected in a group.
		/// </summary>
		protected bool IsSelectedInGroup
		{
			get
			{
				// True only when this item is selected together with at least one other item.
				// Without a selection service it is false.
				return this.IsSelected && this.SelectionService != null && this.SelectionService.SelectedItemsCount > 1;
			}
		}

		/// <exclude />
		protected IGraphInternal Diagram { get; private set; }

		/// <exclude />
		protected IGraphServiceLocator ServiceLocator { get; private set; }

		/// <exclude />
		protected virtual Telerik.Windows.Diagrams.Core.Size ActualSize
		{
			get
			{
				// An explicit Width or Height takes precedence over the measured value. NaN means
				// unset.
				double actualWidth = !double.IsNaN(this.Width) ? this.Width : this.ActualWidth;
				double actualHeight = !double.IsNaN(this.Height) ? this.Height : this.ActualHeight;
				// A size is cached only when both sides are positive. For example, width 100 and
				// height 0 returns the previously cached size.
				if (actualHeight > 0 && actualWidth > 0)
				{
					this.lastActualSize = new Telerik.Windows.Diagrams.Core.Size(actualWidth, actualHeight);
				}

				return this.lastActualSize;
			}
		}

		/// <summary>
		/// Cancel the current editing process. 
		/// </summary>
		internal void CancelEdit()
		{
			if (this.IsInEditMode)
			{
				try
				{
					// The flag must be on while IsInEditMode changes, because
					// OnIsInEditModeChanged and CallEndEditEvent read it during that assignment.
					this.cancelEdit = true;
					this.IsInEditMode = false;
					this.Focus();
				}
				finally
				{
					// Reset in finally so a throwing handler cannot leave later edits permanently
					// treated as cancelled.
					this.cancelEdit = false;
				}
			}
		}

		internal void BindVisibilityToVirtualizationVisibility()
		{
		}

		internal void UnBindVisibilityToVirtualizationVisibility()
		{
			if (visibilityBinding != null)
			{
				// The local value is cleared first and then set again from the virtualization
				// state, which maps to Collapsed or Visible.
				SetValue(RadElement.VisibilityProperty, RadProperty.UnsetValue);
				visibilityBinding = null;
				var col = ((ISupportVirtualization)this).VirtualizationState == ItemVisibility.Collapsed ? ItemVisibility.Collapsed : ItemVisibility.Visible;
				this.SetValue(RadElement.VisibilityProperty, col);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// When overridden in a derived class, this method is used to initialize the visual appearance depending on the set properties.
		/// </summary>
		protected internal virtual void UpdateVisualStates()
		{
		}

		/// <summary>
		/// Initializes the specified management SERV.
		/// </summary>
		/// <param name="serviceLocator"> The service locator. </param>
		/// <param name="graph"> The graph. </param>
		protected virtual void Initialize(IGraphServiceLocator serviceLocator, IGraphInternal graph)
		{
			// Both services must be set before the virtualization check. The graph is dereferenced
			// directly, so it must not be null here.
			this.ServiceLocator = serviceLocator;
			this.Diagram = graph;

			if (this.Diagram.IsVirtualizing)
			{
				this.BindVisibilityToVirtualizationVisibility();
			}
		}

		/// <summary>
		/// Raises the <see cref="IDiagramItem.PropertyChanged" /> event.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// While editing, a bounds change resizes the text box. The sizes are truncated to int,
			// so 120.7 x 40.2 becomes 120 x 40.
			if (propertyName == "Bounds" && this.IsInEditMode && this.editTextBox != null)
			{
				{
					this.editTextBox.AutoSize = true;
					this.editTextBox.Size = new System.Drawing.Size((int)this.Bounds.Width, (int)this.Bounds.Height);
				}
			}

			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyEventArgs(propertyName));
		}

		/// <summary>
		/// Called when [IsEditableChanged].
		/// </summary>
		/// <param name="oldIsEditable">if set to <c>true</c> the old IsEditable value.</param>
		/// <param name="isEditable">if set to <c>true</c> the new isEditable value.</param>
		protected virtual void OnIsEditableChanged(bool oldIsEditable, bool isEditable)
		{
		}

		/// <summary> Called when IsInEditModeProperty changed. </summary>
		/// <param name="oldIsInEditMode"> if set to <c>true</c>  the old IsInEditMode value. </param>
		/// <param name="isInEditMode"> if set to <c>true</c>  the onew IsInEditMode value. </param>
		protected virtual void OnIsInEditModeChanged(bool oldIsInEditMode, bool isInEditMode)
		{
			// && binds tighter than ||. The check is therefore (Diagram present and not editable)
			// or item not editable. Without a diagram, only the item's flag matters. In either
			// case the property value still changes, but no text box is created or removed.
			if (this.Diagram != null && !this.Diagram.IsEditable || !this.IsEditable)
			{
				this.OnPropertyChanged("IsInEditMode");
				return;
			}
			if (isInEditMode)
			{
				// A new text box is created on every entry into edit mode and disposed of on exit.
				this.editTextBox = new RadTextBoxControlElement();
				this.Children.Add(this.editTextBox);

				if(!TelerikHelper.IsDarkTheme(this.ElementTree.ThemeName))
				{
					this.editTextBox.SetDefaultValueOverride(RadTextBoxElement.BackColorProperty, Color.White);
				}

				// Order matters. The box is first customized, which copies Text into it, then
				// BeginEdit is raised, then the undo baseline is taken from the box. The baseline
				// therefore includes any change a BeginEdit handler made to the box.
				this.GoToEditMode();
				this.CallBeginEditEvent();
				this.oldContent = this.editTextBox.Text;
			}
			else
			{
				// The undoable command is issued only when the edit was neither cancelled through
				// CancelEdit nor vetoed by PreviewEndEdit. Executing it sets Content from the box,
				// and undoing it restores oldContent.
				if (this.UseTextBoxEditor && this.editTextBox != null && !this.cancelEdit && this.commitChanges)
				{
					var newText = this.editTextBox.Text;
					var previousContent = this.oldContent;
					this.UndoRedoService.ExecuteCommand(new UndoableDelegateCommand("Edit Item", (x) => { this.Content = newText;}, (x) => this.Content = previousContent), null);
				}

				// The edited text is read before the box is disposed of, because GetEditedContent
				// reads editTextBox.
				this.editTextBox.Visibility = ElementVisibility.Collapsed;
				var editedContent = this.GetEditedContent();
				this.CallEndEditEvent(editedContent);

				// Nulling the field makes GetEditedContent return null and GoToEditMode do nothing
				// until the next edit.
				this.editTextBox.Dispose();
				this.editTextBox = null;
			}

			this.OnPropertyChanged("IsInEditMode");
			this.UpdateVisualStates();
		}

		/// <summary>
		/// Calls the EndEdit event.
		/// </summary>
		protected virtual void CallEndEditEvent(object editedContent)
		{
			if (this.EndEdit != null)
			{
				// The last argument is true unless the edit was ended through CancelEdit.
				RadRoutedEditEventArgs args = new RadRoutedEditEventArgs(RadDiagramItem.EndEditEvent, this, editedContent, !this.cancelEdit);
				this.EndEdit(this, args);
			}
		}

		/// <summary>
		/// Calls the BeginEdit event.
		/// </summary>
		protected virtual void CallBeginEditEvent()
		{
			if (this.BeginEdit != null)
			{
				this.BeginEdit(this, EventArgs.Empty);
			}
		}

		/// <summary> Called after IsSelectedProperty changed. </summary>
		/// <param name="oldValue"> if set to <c>true</c>  the old IsSelected value. </param>
		/// <param name="newValue"> if set to <c>true</c>  the new IsSelected value. </param>
		protected virtual void OnIsSelectedChanged(bool oldValue, bool newValue)
		{
			if (newValue)
			{
				// Deselecting an item also leaves edit mode, which goes through the normal
				// PreviewEndEdit and commit path.
				this.Focus();
			}
			else
			{
				this.IsInEditMode = false;
			}

			// The selection change is published to the diagram after focus or edit mode has been
			// handled.
			this.NotifyChangedSelection(newValue);
			this.UpdateVisualStates();
		}

		/// <summary> Called when ZIndex value changed and sets the new value. </summary>
		/// <param name="newValue"> The new zIndex value. </param>
		protected virtual void OnZIndexChanged(int newValue)
		{
			// The value is mirrored to Canvas so that the surface ordering follows ZIndex.
			Canvas.SetZIndex(this, newValue);
			this.OnPropertyChanged("ZIndex");
		}

		/// <summary>
		/// Called when the [IDiagramItem.Size changed].
		/// </summary>
		/// <param name="newSize">The new size.</param>
		/// <param name="oldSize">The old size.</param>
		protected virtual void OnSizeChanged(Telerik.Windows.Diagrams.Core.Size newSize, Telerik.Windows.Diagrams.Core.Size oldSize)
		{
			this.OnPropertyChanged("Bounds");
		}

		/// <summary> Called when the GroupProperty changed. </summary>
		protected virtual void OnGroupNameChanged()
		{
			this.OnPropertyChanged("GroupName");
		}

		/// <summary> Called when Stroke thickness changed. </summary>
		protected virtual void OnStrokeThicknessChanged()
		{
			// A stroke width change repaints the whole diagram element. There is no repaint when
			// the item is hosted by another IGraphInternal or by none.
			if (this.Diagram != null && this.Diagram is RadDiagramElement)
			{
				((RadDiagramElement)this.Diagram).Invalidate();
			}
		}

		/// <summary> Called when Position changed. </summary>
		protected virtual void OnPositionChanged(Telerik.Windows.Diagrams.Core.Point oldPosition, Telerik.Windows.Diagrams.Core.Point newPosition)
		{
			// Moves the element to the new position.
			this.SetLocation(this.Position);
		}

		/// <summary>
		/// Called by RadDiagram when the position is being animated or being coerced.
		/// </summary>
		/// <param name="position"></param>
		/// <returns></returns>
		protected virtual object OnPositionCoerced(Telerik.Windows.Diagrams.Core.Point position)
		{
			// A point with a NaN or infinite coordinate is rejected, and the current position is
			// kept. For example, (NaN, 10) leaves the item where it is.
			if (Telerik.Windows.Diagrams.Core.Utils.IsNanOrInfinity(position.X) || Telerik.Windows.Diagrams.Core.Utils.IsNanOrInfinity(position.Y))
			{
				return this.Position;
			}
			return position;
		}

		#endregion

		#region Presentation Properties Callbacks

		private static void OnPositionPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
		{
			var item = (RadDiagramItem)d;
			// Keeps the cache in step when the value arrives through SetValue, animation or
			// coercion rather than through the Position setter.
			item.positionCache = (Telerik.Windows.Diagrams.Core.Point)e.NewValue;
			item.OnPositionChanged((Telerik.Windows.Diagrams.Core.Point)e.OldValue, (Telerik.Windows.Diagrams.Core.Point)e.NewValue);
		}

		private static void OnIsSelectedPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
		{
			var item = (RadDiagramItem)d;
			item.OnIsSelectedChanged((bool)e.OldValue, (bool)e.NewValue);
		}

		private static object CoerceIsSelected(RadObject d, object value)
		{
			var item = (RadDiagramItem)d;
			// With SelectionMode.None, an enabled item in a diagram can never become selected.
			// Disabled or detached items keep the requested value.
			if (item.Diagram != null && item.IsEnabled && item.Diagram.SelectionMode == SelectionMode.None)
			{
				return false;
			}

			return value;
		}

		private static void OnIsInEditModePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
		{
			var item = (RadDiagramItem)d;
			// Reads the effective value after coercion, which can differ from the value that was
			// requested.
			object newValue = item.GetValue(e.Property);

			// Changes on a disabled item are ignored: no text box is created or removed and no
			// events are raised.
			if (!item.IsEnabled)
			{
				return;
			}

			item.OnIsInEditModeChanged((bool)e.OldValue, (bool)newValue);
		}

		private static void OnIsEditablePropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
		{
			var item = (RadDiagramItem)d;
			object newValue = item.GetValue(e.Property);

			item.OnIsEditableChanged((bool)e.OldValue, (bool)newValue);
		}

		private static void OnStrokeThicknessPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
		{
			(d as RadDiagramItem).OnStrokeThicknessChanged();
		}

		private static void OnStrokeDashArrayPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
		{
			var item = d as RadDiagramItem;
			if (item.Diagram != null && item.Diagram is RadDiagramElement)
			{
				((RadDiagramElement)item.Diagram).Invalidate();
			}
		}

		private static void OnGroupPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
		{
			RadDiagramItem item = d as RadDiagramItem;
			if (item != null && item.ParentGroupChanged != null)
			{
				item.ParentGroupChanged(item, new PropertyEventArgs<IGroup>("ParentGroup", (IGroup)e.OldValue, (IGroup)e.NewValue));
			}
		}

		private static object OnPositionPropertyCoerced(RadObject d, object value)
		{
			var item = (RadDiagramItem)d;
			var newPosition = (Telerik.Windows.Diagrams.Core.Point)value;

			if (item != null)
			{
				return item.OnPositionCoerced(newPosition);
			}

			return newPosition;
		}

		private static object CoerceIsInEditMode(RadObject d, object value)
		{
			var item = (RadDiagramItem)d;
			bool isInEditMode = (bool)value;

			if (isInEditMode)
			{
				// Content that is a RadElement cannot be edited as text, so edit mode is refused.
				if (item.Content is RadElement)
				{
					return false;
				}

				// A PreviewBeginEdit handler that sets Cancel keeps the item out of edit mode.
				if (item.RaisePreviewStartEdit(item))
				{
					return false;
				}
			}
			else
			{
				// The text is taken from the box before it is removed. It is null when no box
				// exists.
				var editedContent = item.GetEditedContent();

				// A cancelled PreviewEndEdit keeps the item in edit mode. It also leaves
				// commitChanges false for the next attempt.
				if (item.RaisePreviewEndEdit(item, editedContent))
				{
					return true; // the coercion is called after the command has changed the value, so the value needs to be updated
				}
			}

			return isInEditMode;
		}

		private static void OnZIndexPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
		{
			RadDiagramItem item = d as RadDiagramItem;

			if (item != null)
			{
				item.OnZIndexChanged((int)e.NewValue);
			}
		}

		/// <summary> Raises the <see cref="RadDiagramItem.PreviewBeginEdit" /> event. </summary>
		/// <param name="item"> The item. </param>
		private bool RaisePreviewStartEdit(RadDiagramItem item)
		{
			CancelEventArgs args = new CancelEventArgs();
			if (this.PreviewBeginEdit != null)
			{
				this.PreviewBeginEdit(item, args);
			}

			return args.Cancel;
		}

		/// <summary> Raises the <see cref="RadDiagramItem.PreviewEndEdit" /> event. </summary>
		/// <param name="item"> The item.</param>
		/// <param name="editor"> The editor. </param>
		private bool RaisePreviewEndEdit(RadDiagramItem item, object editor)
		{
			CancelEventArgs args = new CancelEventArgs();
			if (this.PreviewEndEdit != null)
			{
				this.PreviewEndEdit(item, args);
			}

			// Recorded for OnIsInEditModeChanged, which runs after coercion and decides from it
			// whether to issue the undoable edit.
			this.commitChanges = !args.Cancel;

			return args.Cancel;
		}

		#endregion

		/// <summary>
		/// Occurs when editor value changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void DiagramItemSizeChanged(object sender, EventArgs e)
		{
		}

		/// <summary> Notifies the selection service that the selection has been changed. </summary>
		/// <param name="isSelected"> if set to <c>true</c> [is selected]. </param>
		private void NotifyChangedSelection(bool isSelected)
		{
			// PropertyChanged is raised even when the item is not attached to a diagram.
			this.OnPropertyChanged("IsSelected");
			Telerik.Windows.Diagrams.Core.SelectionEventArgs eventArgs = null;
			// The arguments carry only this item: as selected when isSelected is true, otherwise
			// as deselected, with the other list empty.
			if (isSelected)
			{
				List<object> deselectedItems = new List<object>();
				List<object> selectedItems = new List<object>();
				selectedItems.Add(this);
				eventArgs = new SelectionEventArgs(deselectedItems, selectedItems);
			}
			else
			{
				List<object> deselectedItems = new List<object>();
				deselectedItems.Add(this);
				eventArgs = new SelectionEventArgs(deselectedItems, new List<object>());
			}

			if (this.Diagram != null)
			{
				this.Diagram.PublishDiagramEvent(DiagramEvent.Select, eventArgs);
			}
		}

	}
}
