// Part of the stand-in for the UI library: an element of the element tree: measures and arranges its children, paints itself and them, and takes mouse input.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Styles;

namespace Telerik.WinControls
{
    public class RadElement : RadObject, IStylableElement
    {
        public static readonly RadProperty VisibilityProperty = RadProperty.Register("Visibility", typeof(ElementVisibility), typeof(RadElement), new RadElementPropertyMetadata(ElementVisibility.Visible, ElementPropertyOptions.AffectsParentMeasure | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ZIndexProperty = RadProperty.Register("ZIndex", typeof(int), typeof(RadElement), new RadElementPropertyMetadata(0, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty MarginProperty = RadProperty.Register("Margin", typeof(Padding), typeof(RadElement), new RadElementPropertyMetadata(Padding.Empty, ElementPropertyOptions.AffectsParentMeasure | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty PaddingProperty = RadProperty.Register("Padding", typeof(Padding), typeof(RadElement), new RadElementPropertyMetadata(Padding.Empty, ElementPropertyOptions.AffectsMeasure | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty BorderThicknessProperty = RadProperty.Register("BorderThickness", typeof(Padding), typeof(RadElement), new RadElementPropertyMetadata(Padding.Empty, ElementPropertyOptions.AffectsMeasure | ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty MinSizeProperty = RadProperty.Register("MinSize", typeof(Size), typeof(RadElement), new RadElementPropertyMetadata(Size.Empty, ElementPropertyOptions.AffectsMeasure | ElementPropertyOptions.AffectsParentMeasure));
        public static readonly RadProperty MaxSizeProperty = RadProperty.Register("MaxSize", typeof(Size), typeof(RadElement), new RadElementPropertyMetadata(Size.Empty, ElementPropertyOptions.AffectsMeasure | ElementPropertyOptions.AffectsParentMeasure));
        public static readonly RadProperty AutoSizeProperty = RadProperty.Register("AutoSize", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsMeasure | ElementPropertyOptions.AffectsParentMeasure));
        public static readonly RadProperty BoundsProperty = RadProperty.Register("Bounds", typeof(Rectangle), typeof(RadElement), new RadElementPropertyMetadata(Rectangle.Empty, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty StretchHorizontallyProperty = RadProperty.Register("StretchHorizontally", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsParentArrange));
        public static readonly RadProperty StretchVerticallyProperty = RadProperty.Register("StretchVertically", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsParentArrange));
        public static readonly RadProperty AlignmentProperty = RadProperty.Register("Alignment", typeof(ContentAlignment), typeof(RadElement), new RadElementPropertyMetadata(ContentAlignment.TopLeft, ElementPropertyOptions.AffectsParentArrange));
        public static readonly RadProperty EnabledProperty = RadProperty.Register("Enabled", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsDisplay | ElementPropertyOptions.CanInheritValue));
        public static readonly RadProperty IsMouseOverProperty = RadProperty.Register("IsMouseOver", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty IsMouseDownProperty = RadProperty.Register("IsMouseDown", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ContainsMouseProperty = RadProperty.Register("ContainsMouse", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(false));
        public static readonly RadProperty ShouldHandleMouseInputProperty = RadProperty.Register("ShouldHandleMouseInput", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(true));
        public static readonly RadProperty NotifyParentOnMouseInputProperty = RadProperty.Register("NotifyParentOnMouseInput", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(false));
        public static readonly RadProperty IsFocusedProperty = RadProperty.Register("IsFocused", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty CanFocusProperty = RadProperty.Register("CanFocus", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(false));
        public static readonly RadProperty AngleTransformProperty = RadProperty.Register("AngleTransform", typeof(float), typeof(RadElement), new RadElementPropertyMetadata(0f, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ScaleTransformProperty = RadProperty.Register("ScaleTransform", typeof(SizeF), typeof(RadElement), new RadElementPropertyMetadata(new SizeF(1f, 1f), ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty PositionOffsetProperty = RadProperty.Register("PositionOffset", typeof(SizeF), typeof(RadElement), new RadElementPropertyMetadata(SizeF.Empty, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ClipDrawingProperty = RadProperty.Register("ClipDrawing", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty RightToLeftProperty = RadProperty.Register("RightToLeft", typeof(bool), typeof(RadElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.CanInheritValue));
        public static readonly RadProperty TagProperty = RadProperty.Register("Tag", typeof(object), typeof(RadElement), new RadElementPropertyMetadata(null));
        public static readonly RadProperty NameProperty = RadProperty.Register("Name", typeof(string), typeof(RadElement), new RadElementPropertyMetadata(string.Empty));
        public static readonly RadProperty VisualStateProperty = RadProperty.Register("VisualState", typeof(string), typeof(RadElement), new RadElementPropertyMetadata(string.Empty));
        public static readonly RadProperty ClassProperty = RadProperty.Register("Class", typeof(string), typeof(RadElement), new RadElementPropertyMetadata(string.Empty));

        public static readonly RoutedEvent MouseDownEvent = new RoutedEvent("MouseDown");
        public static readonly RoutedEvent MouseUpEvent = new RoutedEvent("MouseUp");
        public static readonly RoutedEvent MouseClickedEvent = new RoutedEvent("MouseClicked");
        public static readonly RoutedEvent MouseDoubleClickedEvent = new RoutedEvent("MouseDoubleClicked");

        private readonly RadElementCollection children;
        private ComponentThemableElementTree elementTree;
        private bool measureValid;
        private bool arrangeValid;
        private SizeF lastAvailableSize = new SizeF(float.NaN, float.NaN);
        private int suspendLayout;
        private int suspendNotifications;
        private string themeRole;
        private BindingContext bindingContext;

        public RadElement()
        {
            this.children = new RadElementCollection(this);
            this.ElementState = ElementState.Initial;
            this.InitializeFields();
            this.CreateChildElements();
            this.ElementState = ElementState.Constructed;
        }

        public event MouseEventHandler MouseDown;

        public event MouseEventHandler MouseUp;

        public event MouseEventHandler MouseMove;

        public event MouseEventHandler MouseWheel;

        public event EventHandler MouseEnter;

        public event EventHandler MouseLeave;

        public event EventHandler MouseHover;

        public event EventHandler Click;

        public event EventHandler DoubleClick;

        public event KeyEventHandler KeyDown;

        public event KeyEventHandler KeyUp;

        public event KeyPressEventHandler KeyPress;

        public event EventHandler GotFocus;

        public event EventHandler LostFocus;

        public RadElement Parent { get; private set; }

        public RadElementCollection Children
        {
            get { return this.children; }
        }

        public ComponentThemableElementTree ElementTree
        {
            get { return this.elementTree ?? (this.Parent != null ? this.Parent.ElementTree : null); }
            internal set { this.elementTree = value; }
        }

        public ElementState ElementState { get; protected set; }

        public bool IsElementVisible
        {
            get
            {
                for (RadElement element = this; element != null; element = element.Parent)
                {
                    if (element.Visibility != ElementVisibility.Visible)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Always false in this stub. In the library it follows the design mode of the component
        /// that hosts the tree.
        /// </summary>
        public bool IsDesignMode
        {
            get { return false; }
        }

        public ElementVisibility Visibility
        {
            get { return (ElementVisibility)this.GetValue(VisibilityProperty); }
            set { this.SetValue(VisibilityProperty, value); }
        }

        public virtual int ZIndex
        {
            get { return (int)this.GetValue(ZIndexProperty); }
            set { this.SetValue(ZIndexProperty, value); }
        }

        public Padding Margin
        {
            get { return (Padding)this.GetValue(MarginProperty); }
            set { this.SetValue(MarginProperty, value); }
        }

        public virtual Padding Padding
        {
            get { return (Padding)this.GetValue(PaddingProperty); }
            set { this.SetValue(PaddingProperty, value); }
        }

        public Padding BorderThickness
        {
            get { return (Padding)this.GetValue(BorderThicknessProperty); }
            set { this.SetValue(BorderThicknessProperty, value); }
        }

        public Size MinSize
        {
            get { return (Size)this.GetValue(MinSizeProperty); }
            set { this.SetValue(MinSizeProperty, value); }
        }

        public Size MaxSize
        {
            get { return (Size)this.GetValue(MaxSizeProperty); }
            set { this.SetValue(MaxSizeProperty, value); }
        }

        public virtual bool AutoSize
        {
            get { return (bool)this.GetValue(AutoSizeProperty); }
            set { this.SetValue(AutoSizeProperty, value); }
        }

        public Rectangle Bounds
        {
            get { return (Rectangle)this.GetValue(BoundsProperty); }
            set { this.SetValue(BoundsProperty, value); }
        }

        public Size Size
        {
            get { return this.Bounds.Size; }
            set { this.Bounds = new Rectangle(this.Bounds.Location, value); }
        }

        public Point Location
        {
            get { return this.Bounds.Location; }
            set { this.Bounds = new Rectangle(value, this.Bounds.Size); }
        }

        public virtual bool StretchHorizontally
        {
            get { return (bool)this.GetValue(StretchHorizontallyProperty); }
            set { this.SetValue(StretchHorizontallyProperty, value); }
        }

        public virtual bool StretchVertically
        {
            get { return (bool)this.GetValue(StretchVerticallyProperty); }
            set { this.SetValue(StretchVerticallyProperty, value); }
        }

        public virtual ContentAlignment Alignment
        {
            get { return (ContentAlignment)this.GetValue(AlignmentProperty); }
            set { this.SetValue(AlignmentProperty, value); }
        }

        public virtual bool Enabled
        {
            get { return (bool)this.GetValue(EnabledProperty); }
            set { this.SetValue(EnabledProperty, value); }
        }

        public bool IsMouseOver
        {
            get { return (bool)this.GetValue(IsMouseOverProperty); }
            set { this.SetValue(IsMouseOverProperty, value); }
        }

        public bool IsMouseDown
        {
            get { return (bool)this.GetValue(IsMouseDownProperty); }
            set { this.SetValue(IsMouseDownProperty, value); }
        }

        public bool ContainsMouse
        {
            get { return (bool)this.GetValue(ContainsMouseProperty); }
            internal set { this.SetValue(ContainsMouseProperty, value); }
        }

        public bool ShouldHandleMouseInput
        {
            get { return (bool)this.GetValue(ShouldHandleMouseInputProperty); }
            set { this.SetValue(ShouldHandleMouseInputProperty, value); }
        }

        public bool NotifyParentOnMouseInput
        {
            get { return (bool)this.GetValue(NotifyParentOnMouseInputProperty); }
            set { this.SetValue(NotifyParentOnMouseInputProperty, value); }
        }

        public bool IsFocused
        {
            get { return (bool)this.GetValue(IsFocusedProperty); }
        }

        public bool CanFocus
        {
            get { return (bool)this.GetValue(CanFocusProperty); }
            set { this.SetValue(CanFocusProperty, value); }
        }

        public virtual float AngleTransform
        {
            get { return (float)this.GetValue(AngleTransformProperty); }
            set { this.SetValue(AngleTransformProperty, value); }
        }

        public SizeF ScaleTransform
        {
            get { return (SizeF)this.GetValue(ScaleTransformProperty); }
            set { this.SetValue(ScaleTransformProperty, value); }
        }

        public SizeF PositionOffset
        {
            get { return (SizeF)this.GetValue(PositionOffsetProperty); }
            set { this.SetValue(PositionOffsetProperty, value); }
        }

        public bool ClipDrawing
        {
            get { return (bool)this.GetValue(ClipDrawingProperty); }
            set { this.SetValue(ClipDrawingProperty, value); }
        }

        public virtual bool RightToLeft
        {
            get { return (bool)this.GetValue(RightToLeftProperty); }
            set { this.SetValue(RightToLeftProperty, value); }
        }

        public object Tag
        {
            get { return this.GetValue(TagProperty); }
            set { this.SetValue(TagProperty, value); }
        }

        public string Name
        {
            get { return (string)this.GetValue(NameProperty); }
            set { this.SetValue(NameProperty, value); }
        }

        public string Class
        {
            get { return (string)this.GetValue(ClassProperty); }
            set { this.SetValue(ClassProperty, value); }
        }

        public string ThemeRole
        {
            get { return this.themeRole ?? this.GetThemeEffectiveType().Name; }
            set { this.themeRole = value; }
        }

        public virtual string VisualState
        {
            get { return (string)this.GetValue(VisualStateProperty); }
            set { this.SetValue(VisualStateProperty, value); }
        }

        public StyleSheet Style { get; set; }

        /// <summary>The type whose theme settings the element takes (its own type unless a subclass says otherwise).</summary>
        protected virtual Type ThemeEffectiveType
        {
            get { return this.GetType(); }
        }

        public Type GetThemeEffectiveType()
        {
            return this.ThemeEffectiveType;
        }

        IStylableNode IStylableNode.Parent
        {
            get { return this.Parent; }
        }

        IEnumerable<RadObject> IStylableNode.Children
        {
            get { return this.children; }
        }

        void IStylableNode.ApplySettings(PropertySettingGroup group)
        {
            if (group != null)
            {
                group.Apply(this);
            }
        }

        public virtual BindingContext BindingContext
        {
            get { return this.bindingContext ?? (this.Parent != null ? this.Parent.BindingContext : null); }
            set { this.bindingContext = value; }
        }

        /// <summary>Whether the designer should write the property: null leaves it to the property's default rule.</summary>
        public virtual bool? ShouldSerializeProperty(System.ComponentModel.PropertyDescriptor property)
        {
            return null;
        }

        public bool Capture
        {
            get { return this.ElementTree != null && this.ElementTree.CapturedElement == this; }
            set
            {
                if (this.ElementTree != null)
                {
                    this.ElementTree.CapturedElement = value ? this : (this.ElementTree.CapturedElement == this ? null : this.ElementTree.CapturedElement);
                }
            }
        }

        public SizeF DesiredSize { get; private set; }

        public bool IsMeasureValid
        {
            get { return this.measureValid; }
        }

        public bool IsArrangeValid
        {
            get { return this.arrangeValid; }
        }

        public SizeF DpiScaleFactor { get; private set; } = new SizeF(1f, 1f);

        public bool BypassLayoutPolicies { get; set; }

        public bool IsLayoutSuspended
        {
            get { return this.suspendLayout > 0; }
        }

        public bool ArePropertyNotificationsSuspended
        {
            get { return this.suspendNotifications > 0; }
        }

        /// <summary>The element's bounds in the coordinates of the control that hosts the tree.</summary>
        public Rectangle ControlBoundingRectangle
        {
            get
            {
                Point location = this.LocationToControl();
                return new Rectangle(location, this.Size);
            }
        }

        public Rectangle BoundingRectangle
        {
            get { return this.Bounds; }
        }

        public virtual Size GetDpiScaledSize(Size size)
        {
            return new Size((int)(size.Width * this.DpiScaleFactor.Width), (int)(size.Height * this.DpiScaleFactor.Height));
        }

        public virtual void DpiScaleChanged(SizeF scaleFactor)
        {
            this.DpiScaleFactor = scaleFactor;
            foreach (RadElement child in this.children)
            {
                child.DpiScaleChanged(scaleFactor);
            }
        }

        /// <summary>
        /// Maps this element's own coordinates to the control's: each element up the tree adds its place, offset, turn and scale as it is painted.
        /// </summary>
        public RadMatrix TotalTransform
        {
            get
            {
                RadMatrix total = RadMatrix.Identity;
                for (RadElement element = this; element != null; element = element.Parent)
                {
                    RadMatrix own = RadMatrix.Identity;
                    SizeF scale = element.ScaleTransform;
                    own.Scale(scale.Width, scale.Height);
                    if (element.AngleTransform != 0f)
                    {
                        own.RotateAt(element.AngleTransform, new PointF(element.Bounds.Width / 2f, element.Bounds.Height / 2f));
                    }

                    own.Translate(element.Bounds.X + element.PositionOffset.Width, element.Bounds.Y + element.PositionOffset.Height);
                    total = Then(total, own);
                }

                return total;
            }
        }

        private static RadMatrix Then(RadMatrix first, RadMatrix second)
        {
            second.Multiply(first);
            return second;
        }

        /// <summary>
        /// This sums only the bounds' locations and leaves out PositionOffset, turn and scale,
        /// unlike the library, whose control coordinates include them.
        /// </summary>
        public Point LocationToControl()
        {
            int x = 0;
            int y = 0;
            for (RadElement element = this; element != null; element = element.Parent)
            {
                x += element.Bounds.X;
                y += element.Bounds.Y;
            }

            return new Point(x, y);
        }

        public Point PointToControl(Point point)
        {
            Point location = this.LocationToControl();
            return new Point(point.X + location.X, point.Y + location.Y);
        }

        public Point PointFromControl(Point point)
        {
            Point location = this.LocationToControl();
            return new Point(point.X - location.X, point.Y - location.Y);
        }

        public Point PointToScreen(Point point)
        {
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            Point inControl = this.PointToControl(point);
            return control != null ? control.PointToScreen(inControl) : inControl;
        }

        public Point PointFromScreen(Point point)
        {
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            return this.PointFromControl(control != null ? control.PointToClient(point) : point);
        }

        public RadElement GetChildAt(int index)
        {
            return this.children[index];
        }

        public T FindAncestor<T>() where T : RadElement
        {
            for (RadElement element = this.Parent; element != null; element = element.Parent)
            {
                T found = element as T;
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        public T FindDescendant<T>() where T : RadElement
        {
            foreach (RadElement child in this.children)
            {
                T found = child as T ?? child.FindDescendant<T>();
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        public IEnumerable<RadElement> GetChildren(ChildrenListOptions options)
        {
            IEnumerable<RadElement> children = this.Children.Cast<RadElement>();
            // Each case here matches a single option, so a combination such as ZOrdered with
            // IncludeOnlyVisible falls to default and returns every child in collection order. The
            // library applies each flag of the combination.
            switch (options)
            {
                case ChildrenListOptions.ZOrdered:
                    return children.OrderBy(c => c.ZIndex).ToList();
                case ChildrenListOptions.ReverseOrder:
                    return children.Reverse().ToList();
                case ChildrenListOptions.IncludeOnlyVisible:
                    return children.Where(c => c.Visibility == ElementVisibility.Visible).ToList();
                default:
                    return children.ToList();
            }
        }

        public IEnumerable<RadElement> GetChildren(bool visibleOnly)
        {
            return this.children.Where(c => !visibleOnly || c.Visibility != ElementVisibility.Collapsed);
        }

        public bool IsAncestorOf(RadElement element)
        {
            for (RadElement e = element != null ? element.Parent : null; e != null; e = e.Parent)
            {
                if (e == this)
                {
                    return true;
                }
            }

            return false;
        }

        public virtual bool Focus()
        {
            if (this.ElementTree == null)
            {
                return false;
            }

            this.ElementTree.SetFocusedElement(this);
            return true;
        }

        internal void SetFocused(bool focused)
        {
            this.SetValue(IsFocusedProperty, focused);
            if (focused)
            {
                this.OnGotFocus(EventArgs.Empty);
            }
            else
            {
                this.OnLostFocus(EventArgs.Empty);
            }
        }

        #region Layout

        public void SuspendLayout()
        {
            this.suspendLayout++;
        }

        public void ResumeLayout(bool performLayout)
        {
            if (this.suspendLayout > 0)
            {
                this.suspendLayout--;
            }

            if (performLayout && this.suspendLayout == 0)
            {
                this.InvalidateMeasure(true);
            }
        }

        public void SuspendPropertyNotifications()
        {
            this.suspendNotifications++;
        }

        public void ResumePropertyNotifications()
        {
            if (this.suspendNotifications > 0)
            {
                this.suspendNotifications--;
            }
        }

        public void Measure(SizeF availableSize)
        {
            if (this.Visibility == ElementVisibility.Collapsed)
            {
                this.DesiredSize = SizeF.Empty;
                this.measureValid = true;
                return;
            }

            Padding margin = this.Margin;
            SizeF inner = new SizeF(Math.Max(0f, availableSize.Width - margin.Horizontal), Math.Max(0f, availableSize.Height - margin.Vertical));
            Size max = this.MaxSize;
            if (max.Width > 0)
            {
                inner.Width = Math.Min(inner.Width, max.Width);
            }

            if (max.Height > 0)
            {
                inner.Height = Math.Min(inner.Height, max.Height);
            }

            SizeF desired;
            if (this.AutoSize || this.BypassLayoutPolicies)
            {
                desired = this.MeasureOverride(inner);
            }
            else
            {
                desired = this.Size;
                this.MeasureOverride(desired);
            }

            Size min = this.MinSize;
            desired.Width = Math.Max(desired.Width, min.Width);
            desired.Height = Math.Max(desired.Height, min.Height);
            if (max.Width > 0)
            {
                desired.Width = Math.Min(desired.Width, max.Width);
            }

            if (max.Height > 0)
            {
                desired.Height = Math.Min(desired.Height, max.Height);
            }

            this.DesiredSize = new SizeF(desired.Width + margin.Horizontal, desired.Height + margin.Vertical);
            this.lastAvailableSize = availableSize;
            this.measureValid = true;
        }

        public void Arrange(RectangleF finalRect)
        {
            if (this.Visibility == ElementVisibility.Collapsed)
            {
                this.arrangeValid = true;
                return;
            }

            if (!this.measureValid || float.IsNaN(this.lastAvailableSize.Width))
            {
                this.Measure(finalRect.Size);
            }

            Padding margin = this.Margin;
            RectangleF slot = new RectangleF(finalRect.X + margin.Left, finalRect.Y + margin.Top, Math.Max(0f, finalRect.Width - margin.Horizontal), Math.Max(0f, finalRect.Height - margin.Vertical));
            SizeF desired = new SizeF(Math.Max(0f, this.DesiredSize.Width - margin.Horizontal), Math.Max(0f, this.DesiredSize.Height - margin.Vertical));
            SizeF size = slot.Size;
            if (!this.StretchHorizontally || (!this.AutoSize && !this.BypassLayoutPolicies))
            {
                size.Width = Math.Min(desired.Width, slot.Width);
            }

            if (!this.StretchVertically || (!this.AutoSize && !this.BypassLayoutPolicies))
            {
                size.Height = Math.Min(desired.Height, slot.Height);
            }

            Size max = this.MaxSize;
            if (max.Width > 0)
            {
                size.Width = Math.Min(size.Width, max.Width);
            }

            if (max.Height > 0)
            {
                size.Height = Math.Min(size.Height, max.Height);
            }

            PointF location = LayoutUtils.Align(size, slot, this.Alignment).Location;
            this.arrangeValid = true;
            SizeF arranged = this.ArrangeOverride(size);
            this.Bounds = new Rectangle((int)Math.Round(location.X), (int)Math.Round(location.Y), (int)Math.Round(arranged.Width), (int)Math.Round(arranged.Height));
        }

        /// <summary>Measures the children inside the padding and border; the element is as large as its largest child.</summary>
        protected virtual SizeF MeasureOverride(SizeF availableSize)
        {
            Padding inset = this.GetClientInset();
            SizeF childAvailable = new SizeF(Math.Max(0f, availableSize.Width - inset.Horizontal), Math.Max(0f, availableSize.Height - inset.Vertical));
            SizeF result = SizeF.Empty;
            foreach (RadElement child in this.children)
            {
                child.Measure(childAvailable);
                result.Width = Math.Max(result.Width, child.DesiredSize.Width);
                result.Height = Math.Max(result.Height, child.DesiredSize.Height);
            }

            return new SizeF(result.Width + inset.Horizontal, result.Height + inset.Vertical);
        }

        /// <summary>Gives every child the client rectangle (inside padding and border).</summary>
        protected virtual SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF client = this.GetClientRectangle(finalSize);
            foreach (RadElement child in this.children)
            {
                child.Arrange(client);
            }

            return finalSize;
        }

        protected virtual RectangleF GetClientRectangle(SizeF finalSize)
        {
            Padding inset = this.GetClientInset();
            return new RectangleF(inset.Left, inset.Top, Math.Max(0f, finalSize.Width - inset.Horizontal), Math.Max(0f, finalSize.Height - inset.Vertical));
        }

        protected Padding GetClientInset()
        {
            return this.Padding + this.BorderThickness;
        }

        public void InvalidateMeasure()
        {
            this.InvalidateMeasure(false);
        }

        public void InvalidateMeasure(bool recursive)
        {
            this.measureValid = false;
            this.arrangeValid = false;
            if (recursive)
            {
                foreach (RadElement child in this.children)
                {
                    child.InvalidateMeasure(true);
                }
            }

            this.OnLayoutInvalidated();
        }

        public void InvalidateArrange()
        {
            this.InvalidateArrange(false);
        }

        public void InvalidateArrange(bool recursive)
        {
            this.arrangeValid = false;
            if (recursive)
            {
                foreach (RadElement child in this.children)
                {
                    child.InvalidateArrange(true);
                }
            }

            this.OnLayoutInvalidated();
        }

        public void UpdateLayout()
        {
            ComponentThemableElementTree tree = this.ElementTree;
            if (tree != null)
            {
                tree.PerformLayout();
            }
        }

        public void ForceUpdateLayout()
        {
            this.InvalidateMeasure(true);
            this.UpdateLayout();
        }

        public bool IsInValidState(bool checkElementTree)
        {
            return !this.IsDisposed && !this.IsDisposing && (!checkElementTree || this.ElementTree != null);
        }

        private void OnLayoutInvalidated()
        {
            if (this.suspendLayout > 0)
            {
                return;
            }

            if (this.Parent != null)
            {
                if (this.Parent.measureValid || this.Parent.arrangeValid)
                {
                    this.Parent.measureValid = false;
                    this.Parent.arrangeValid = false;
                    this.Parent.OnLayoutInvalidated();
                }
            }
            else if (this.elementTree != null)
            {
                this.elementTree.RequestLayout();
            }
        }

        #endregion

        #region Painting

        public void Invalidate()
        {
            ComponentThemableElementTree tree = this.ElementTree;
            if (tree != null && tree.Control != null && this.IsInValidState(true))
            {
                tree.Control.Invalidate(this.ControlBoundingRectangle);
            }
        }

        /// <summary>Paints the element and its children; graphics is in the parent's coordinates, clipRectangle in the control's.</summary>
        public void Paint(IGraphics graphics, Rectangle clipRectangle)
        {
            this.Paint(graphics, clipRectangle, 0f, new SizeF(1f, 1f), false);
        }

        public virtual void Paint(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            if (this.Visibility != ElementVisibility.Visible || !this.IsInVisibleClipBounds(clipRectangle))
            {
                return;
            }

            Rectangle bounds = this.Bounds;
            SizeF offset = this.PositionOffset;
            object state = graphics.SaveState();
            try
            {
                graphics.TranslateTransform(bounds.X + offset.Width, bounds.Y + offset.Height);
                float ownAngle = this.AngleTransform;
                if (ownAngle != 0f)
                {
                    graphics.TranslateTransform(bounds.Width / 2f, bounds.Height / 2f);
                    graphics.RotateTransform(ownAngle);
                    graphics.TranslateTransform(-bounds.Width / 2f, -bounds.Height / 2f);
                }

                SizeF ownScale = this.ScaleTransform;
                if (ownScale.Width != 1f || ownScale.Height != 1f)
                {
                    graphics.ScaleTransform(ownScale);
                }

                if (this.ClipDrawing)
                {
                    graphics.SetClip(new Rectangle(Point.Empty, bounds.Size));
                }

                this.PrePaintElement(graphics);
                this.PaintElement(graphics, angle + ownAngle, scale);
                this.PaintChildren(graphics, clipRectangle, angle + ownAngle, scale, useRelativeTransformation);
                this.PostPaintChildren(graphics, clipRectangle, angle + ownAngle, scale);
            }
            finally
            {
                graphics.RestoreState(state);
            }
        }

        protected virtual bool IsInVisibleClipBounds(Rectangle clipRectangle)
        {
            return this.AngleTransform != 0f || this.PositionOffset != SizeF.Empty || clipRectangle.IntersectsWith(this.ControlBoundingRectangle) || this.Size.IsEmpty;
        }

        protected virtual void PrePaintElement(IGraphics graphics)
        {
        }

        protected virtual void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
        }

        protected virtual void PaintChildren(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            foreach (RadElement child in this.GetChildrenByZIndex())
            {
                child.Paint(graphics, clipRectangle, angle, scale, useRelativeTransformation);
            }
        }

        protected virtual void PostPaintChildren(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale)
        {
        }

        internal IEnumerable<RadElement> GetChildrenByZIndex()
        {
            return this.children.Select((c, i) => new { c, i }).OrderBy(x => x.c.ZIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
        }

        #endregion

        #region Mouse and keyboard

        /// <summary>Whether the point (in control coordinates) lies on the element.</summary>
        public virtual bool HitTest(Point point)
        {
            return this.ControlBoundingRectangle.Contains(point);
        }

        /// <summary>The deepest visible, enabled element under the point (control coordinates) that takes mouse input, or null.</summary>
        public RadElement ElementFromPoint(Point point)
        {
            if (this.Visibility != ElementVisibility.Visible || !this.HitTest(point))
            {
                return null;
            }

            List<RadElement> ordered = this.GetChildrenByZIndex().ToList();
            for (int i = ordered.Count - 1; i >= 0; i--)
            {
                RadElement found = ordered[i].ElementFromPoint(point);
                if (found != null)
                {
                    return found;
                }
            }

            return this.ShouldHandleMouseInput ? this : null;
        }

        public void CallDoMouseDown(MouseEventArgs e)
        {
            this.IsMouseDown = true;
            this.DoMouseDown(e);
        }

        public void CallDoMouseUp(MouseEventArgs e)
        {
            this.IsMouseDown = false;
            this.DoMouseUp(e);
        }

        public void CallDoMouseMove(MouseEventArgs e)
        {
            this.DoMouseMove(e);
        }

        public void CallDoMouseWheel(MouseEventArgs e)
        {
            this.DoMouseWheel(e);
        }

        public void CallDoClick(EventArgs e)
        {
            this.DoClick(e);
        }

        public void CallDoDoubleClick(EventArgs e)
        {
            this.DoDoubleClick(e);
        }

        public void CallDoMouseEnter(EventArgs e)
        {
            this.IsMouseOver = true;
            this.ContainsMouse = true;
            this.DoMouseEnter(e);
        }

        public void CallDoMouseLeave(EventArgs e)
        {
            this.IsMouseOver = false;
            this.ContainsMouse = false;
            this.IsMouseDown = false;
            this.DoMouseLeave(e);
        }

        public void CallDoKeyDown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        public void CallDoKeyUp(KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        public void CallDoKeyPress(KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }

        protected virtual void DoMouseDown(MouseEventArgs e)
        {
            this.OnMouseDown(e);
            this.RaiseBubbleEvent(this, new RoutedEventArgs(e, MouseDownEvent));
            if (this.NotifyParentOnMouseInput && this.Parent != null)
            {
                this.Parent.DoMouseDown(e);
            }
        }

        protected virtual void DoMouseUp(MouseEventArgs e)
        {
            this.OnMouseUp(e);
            this.RaiseBubbleEvent(this, new RoutedEventArgs(e, MouseUpEvent));
            if (this.NotifyParentOnMouseInput && this.Parent != null)
            {
                this.Parent.DoMouseUp(e);
            }
        }

        protected virtual void DoMouseMove(MouseEventArgs e)
        {
            this.OnMouseMove(e);
            if (this.NotifyParentOnMouseInput && this.Parent != null)
            {
                this.Parent.DoMouseMove(e);
            }
        }

        protected virtual void DoMouseWheel(MouseEventArgs e)
        {
            this.OnMouseWheel(e);
            if (this.NotifyParentOnMouseInput && this.Parent != null)
            {
                this.Parent.DoMouseWheel(e);
            }
        }

        protected virtual void DoClick(EventArgs e)
        {
            this.OnClick(e);
            this.RaiseBubbleEvent(this, new RoutedEventArgs(e, MouseClickedEvent));
            if (this.NotifyParentOnMouseInput && this.Parent != null)
            {
                this.Parent.DoClick(e);
            }
        }

        protected virtual void DoDoubleClick(EventArgs e)
        {
            this.OnDoubleClick(e);
            this.RaiseBubbleEvent(this, new RoutedEventArgs(e, MouseDoubleClickedEvent));
            if (this.NotifyParentOnMouseInput && this.Parent != null)
            {
                this.Parent.DoDoubleClick(e);
            }
        }

        protected virtual void DoMouseEnter(EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        protected virtual void DoMouseLeave(EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        /// <summary>Hands a gesture to the element and, until one handles it, to its parents.</summary>
        public void CallDoGesture(GestureEventArgs args)
        {
            for (RadElement element = this; element != null && !args.Handled; element = element.Parent)
            {
                element.OnGesture(args);
                ZoomGestureEventArgs zoom = args as ZoomGestureEventArgs;
                PanGestureEventArgs pan = args as PanGestureEventArgs;
                RotateGestureEventArgs rotate = args as RotateGestureEventArgs;
                if (zoom != null)
                {
                    element.OnZoomGesture(zoom);
                }
                else if (pan != null)
                {
                    element.OnPanGesture(pan);
                }
                else if (rotate != null)
                {
                    element.OnRotateGesture(rotate);
                }
            }
        }

        protected virtual void OnGesture(GestureEventArgs args)
        {
        }

        protected virtual void OnZoomGesture(ZoomGestureEventArgs args)
        {
        }

        protected virtual void OnPanGesture(PanGestureEventArgs args)
        {
        }

        protected virtual void OnRotateGesture(RotateGestureEventArgs args)
        {
        }

        /// <summary>Passes a routed event to each parent in turn until one cancels it.</summary>
        public void RaiseBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
            for (RadElement element = this.Parent; element != null && !args.Canceled; element = element.Parent)
            {
                element.OnBubbleEvent(sender, args);
            }
        }

        protected virtual void OnBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
        }

        protected virtual void OnMouseDown(MouseEventArgs e)
        {
            MouseEventHandler handler = this.MouseDown;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnMouseUp(MouseEventArgs e)
        {
            MouseEventHandler handler = this.MouseUp;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnMouseMove(MouseEventArgs e)
        {
            MouseEventHandler handler = this.MouseMove;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnMouseWheel(MouseEventArgs e)
        {
            MouseEventHandler handler = this.MouseWheel;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnMouseEnter(EventArgs e)
        {
            EventHandler handler = this.MouseEnter;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnMouseLeave(EventArgs e)
        {
            EventHandler handler = this.MouseLeave;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnMouseHover(EventArgs e)
        {
            EventHandler handler = this.MouseHover;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnClick(EventArgs e)
        {
            EventHandler handler = this.Click;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnDoubleClick(EventArgs e)
        {
            EventHandler handler = this.DoubleClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnKeyDown(KeyEventArgs e)
        {
            KeyEventHandler handler = this.KeyDown;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnKeyUp(KeyEventArgs e)
        {
            KeyEventHandler handler = this.KeyUp;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnKeyPress(KeyPressEventArgs e)
        {
            KeyPressEventHandler handler = this.KeyPress;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnGotFocus(EventArgs e)
        {
            EventHandler handler = this.GotFocus;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnLostFocus(EventArgs e)
        {
            EventHandler handler = this.LostFocus;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Tree and properties

        protected virtual void InitializeFields()
        {
        }

        protected virtual void CreateChildElements()
        {
        }

        protected virtual void OnLoaded()
        {
        }

        protected virtual void OnUnloaded(ComponentThemableElementTree oldTree)
        {
        }

        protected virtual void OnParentChanged(RadElement previousParent)
        {
        }

        protected virtual void OnChildrenChanged(RadElement child, ItemsChangeOperation changeOperation)
        {
        }

        internal void OnChildrenChanged(RadElement child, bool added)
        {
            this.InvalidateMeasure();
            this.Invalidate();
            this.OnChildrenChanged(child, added ? ItemsChangeOperation.Inserted : ItemsChangeOperation.Removed);
        }

        internal void SetParent(RadElement parent)
        {
            RadElement previous = this.Parent;
            ComponentThemableElementTree oldTree = this.ElementTree;
            this.Parent = parent;
            this.OnParentChanged(previous);
            if (this.ElementTree != null && oldTree != this.ElementTree)
            {
                this.Load();
            }
            else if (this.ElementTree == null && oldTree != null)
            {
                this.Unload(oldTree);
            }
        }

        internal void Load()
        {
            if (this.ElementState == ElementState.Loaded)
            {
                return;
            }

            this.ElementState = ElementState.Loading;
            foreach (RadElement child in this.children)
            {
                child.Load();
            }

            this.ElementState = ElementState.Loaded;
            this.OnLoaded();
        }

        internal void Unload(ComponentThemableElementTree oldTree)
        {
            foreach (RadElement child in this.children)
            {
                child.Unload(oldTree);
            }

            this.ElementState = ElementState.Unloaded;
            this.OnUnloaded(oldTree);
        }

        protected override bool TryGetInheritedValue(RadProperty property, out object value)
        {
            if (this.Parent != null)
            {
                value = this.Parent.GetValue(property);
                return true;
            }

            value = null;
            return false;
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            if (this.suspendNotifications == 0)
            {
                base.OnPropertyChanged(e);
            }

            RadElementPropertyMetadata metadata = e.Property.DefaultMetadata as RadElementPropertyMetadata;
            if (e.Property == BoundsProperty)
            {
                this.OnBoundsChanged(e);
            }

            if (metadata != null)
            {
                if (metadata.AffectsMeasure)
                {
                    this.InvalidateMeasure();
                }
                else if (metadata.AffectsArrange)
                {
                    this.InvalidateArrange();
                }

                if (this.Parent != null && metadata.AffectsParentMeasure)
                {
                    this.Parent.InvalidateMeasure();
                }
                else if (this.Parent != null && metadata.AffectsParentArrange)
                {
                    this.Parent.InvalidateArrange();
                }

                if (metadata.AffectsDisplay && e.Property != BoundsProperty)
                {
                    this.Invalidate();
                }
            }

            if (e.Property.DefaultMetadata.IsInherited)
            {
                foreach (RadElement child in this.children)
                {
                    ValueSource source = child.GetValueSource(e.Property);
                    if (source == ValueSource.Inherited)
                    {
                        child.RaisePropertyChanged(e.Property, e.OldValue, e.NewValue, source);
                    }
                }
            }
        }

        protected virtual void OnBoundsChanged(RadPropertyChangedEventArgs e)
        {
            Rectangle oldBounds = (Rectangle)e.OldValue;
            Rectangle newBounds = (Rectangle)e.NewValue;
            ComponentThemableElementTree tree = this.ElementTree;
            if (tree != null && tree.Control != null && this.Parent != null)
            {
                Point parentLocation = this.Parent.LocationToControl();
                oldBounds.Offset(parentLocation);
                newBounds.Offset(parentLocation);
                tree.Control.Invalidate(Rectangle.Union(oldBounds, newBounds));
            }
        }

        protected virtual void OnBeginDispose()
        {
        }

        protected override void DisposeManagedResources()
        {
            this.OnBeginDispose();
            this.ElementState = ElementState.Disposing;
            foreach (RadElement child in this.children.ToList())
            {
                child.Dispose();
            }

            this.children.Clear();
            // A disposed element leaves its parent, as in the library.
            if (this.Parent != null && this.Parent.ElementState != ElementState.Disposing)
            {
                this.Parent.Children.Remove(this);
            }

            base.DisposeManagedResources();
            this.ElementState = ElementState.Disposed;
        }

        #endregion
    }
}
