/*
 * Draws and measures a diagram's selection manipulation adorner: four corner resize handles, a
 * dashed border and a rotation image, all created as children in CreateChildElements. For hit
 * testing, each handle's position is cached as a ratio of the adorner's width and height. That
 * ratio is computed from the handle's transformed visual bounds with its margin removed, on the
 * adorner's first size change and again whenever a caller forces it. The resolver methods turn the
 * ratios back into handle-center offsets through CalculateOffset, then divide them by the diagram
 * zoom unless scaling is enabled. Two enable flags switch handle visibility, and zoom and pan
 * translations taken from the render transform group can be set or incremented.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Padding = System.Windows.Forms.Padding;

namespace Telerik.WinControls.UI.Diagrams.Primitives
{
    using Telerik.Windows.Diagrams.Core;

    using Point = Telerik.Windows.Diagrams.Core.Point;
    using Size = Telerik.Windows.Diagrams.Core.Size;

    public class ManipulationAdorner : DiagramAdornerBase, IAdornerPartResolver
    {
        private const string PartTopLeftResizeHandle = "TopLeftResizeHandle";
        private const string PartTopRightResizeHandle = "TopRightResizeHandle";
        private const string PartBottomLeftResizeHandle = "BottomLeftResizeHandle";
        private const string PartBottomRightResizeHandle = "BottomRightResizeHandle";
        private const string PartRotationHandle = "RotationPart";

        public static readonly RadProperty IsResizingEnabledProperty =
            RadProperty.Register(
            "IsResizingEnabled", typeof(bool), typeof(ManipulationAdorner), new RadPropertyMetadata(true, IsResizingEnabledPropertyChanged));

        public static readonly RadProperty IsRotationEnabledProperty =
            RadProperty.Register(
            "IsRotationEnabled", typeof(bool), typeof(ManipulationAdorner), new RadPropertyMetadata(true, IsRotationEnabledPropertyChanged));

        public static readonly RadProperty ZoomLevelProperty = RadProperty.Register("ZoomLevel", typeof(double), typeof(ManipulationAdorner), new RadPropertyMetadata(1.0));

        public static readonly RadProperty ResizeActivationRadiusProperty = RadProperty.Register("ResizeActivationRadius", typeof(double), typeof(ManipulationAdorner), new RadPropertyMetadata(10.0));

        /// <summary>
        /// Hit-test radius for the rotation part; GetRotateActivationRadius returns it unchanged
        /// whether or not scaling is enabled.
        /// </summary>
        public static readonly RadProperty RotateHitTestRadiusProperty = RadProperty.Register("RotateHitTestRadius", typeof(double), typeof(DiagramAdornerBase), new RadPropertyMetadata(15.0));

        /// <summary>
        /// When true, offsets and the resize radius are returned as computed; when false (the
        /// default), ScalePoint and GetResizeActivationRadius divide them by the diagram zoom.
        /// </summary>
        public static readonly RadProperty IsScalingEnabledProperty = RadProperty.Register("IsScalingEnabled", typeof(bool), typeof(ManipulationAdorner), new RadPropertyMetadata(false));

        /// <summary>
        /// Translations found in CreateChildElements: the zoom one is the third child of the inner
        /// transform group, the pan one the third child of the outer group; they stay null until
        /// then, and ApplyTranslation returns false for a null transform.
        /// </summary>
        private TranslateTransform zoomTranslation;
        private TranslateTransform panTranslation;

        /// <summary>
        /// Handle elements created in CreateChildElements; they are null before that, which the
        /// property-changed handlers and the helpers check for.
        /// </summary>
        private FrameworkElement topLeftResizeHandle;
        private FrameworkElement topRightResizeHandle;
        private FrameworkElement bottomLeftResizeHandle;
        private FrameworkElement bottomRightResizeHandle;
        private FrameworkElement rotationPart;
        private LightVisualElement border;

        /// <summary>
        /// Cached handle positions as fractions of the adorner size, each filled on first request
        /// or forced recalculation; a cache is treated as not computed while its X or Y is NaN or
        /// infinite.
        /// </summary>
        private Rect rotationPartBounds = Rect.Empty;
        private Rect topLeftResizeHandleBounds = Rect.Empty;
        private Rect topRightResizeHandleBounds = Rect.Empty;
        private Rect bottomLeftResizeHandleBounds = Rect.Empty;
        private Rect bottomRightResizeHandleBounds = Rect.Empty;

        public ManipulationAdorner()
        {
            // The handler detaches itself on its first run, so the ratios are computed
            // automatically only once; later size changes reuse them unless a caller forces
            // recalculation.
            this.SizeChanged += this.OnManipulationAdornerSizeChanged;

            // The center origin is also the pivot GetRotationElementBounds uses to rotate the
            // rotation part's rectangle about the selection.
            this.RenderTransformOrigin = new Point(0.5, 0.5);
        }

        public bool IsRotationEnabled
        {
            get
            {
                return (bool)this.GetValue(IsRotationEnabledProperty);
            }

            set
            {
                this.SetValue(IsRotationEnabledProperty, value);
            }
        }

        public bool IsResizingEnabled
        {
            get
            {
                return (bool)this.GetValue(IsResizingEnabledProperty);
            }

            set
            {
                this.SetValue(IsResizingEnabledProperty, value);
            }
        }

        public double ZoomLevel
        {
            get
            {
                return (double)this.GetValue(ZoomLevelProperty);
            }

            set
            {
                this.SetValue(ZoomLevelProperty, value);
            }
        }

        public double ResizeActivationRadius
        {
            get
            {
                return (double)this.GetValue(ResizeActivationRadiusProperty);
            }

            set
            {
                this.SetValue(ResizeActivationRadiusProperty, value);
            }
        }

        public double RotateHitTestRadius
        {
            get
            {
                return (double)this.GetValue(RotateHitTestRadiusProperty);
            }

            set
            {
                this.SetValue(RotateHitTestRadiusProperty, value);
            }
        }

        public bool IsScalingEnabled
        {
            get
            {
                return (bool)this.GetValue(IsScalingEnabledProperty);
            }

            set
            {
                this.SetValue(IsScalingEnabledProperty, value);
            }
        }

        private static void IsRotationEnabledPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var manipulationAdorner = d as ManipulationAdorner;
            if (manipulationAdorner != null)
            {
                if (manipulationAdorner.rotationPart != null)
                {
                    // Hidden keeps the rotation part in the tree, so its cached bounds ratios stay
                    // usable when rotation is turned back on.
                    manipulationAdorner.rotationPart.Visibility = (bool)e.NewValue ? ElementVisibility.Visible : ElementVisibility.Hidden;
                    if (manipulationAdorner.ElementTree != null)
                    {
                        manipulationAdorner.ElementTree.RootElement.Invalidate();
                    }
                }

                // The dashed border shows only while resizing and rotation are both enabled, so
                // this is recomputed from both flags rather than from the new value alone.
                manipulationAdorner.border.Visibility =
                    manipulationAdorner.IsResizingEnabled && manipulationAdorner.IsRotationEnabled
                        ? ElementVisibility.Visible
                        : ElementVisibility.Hidden;
            }
        }

        private static void IsResizingEnabledPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var manipulationAdorner = d as ManipulationAdorner;
            if (manipulationAdorner != null)
            {
                // One visibility value is applied to all four corner handles; each is skipped
                // while still null.
                var visibility = (bool)e.NewValue ? ElementVisibility.Visible : ElementVisibility.Hidden;

                if (manipulationAdorner.bottomLeftResizeHandle != null)
                {
                    manipulationAdorner.bottomLeftResizeHandle.Visibility = visibility;
                }

                if (manipulationAdorner.bottomRightResizeHandle != null)
                {
                    manipulationAdorner.bottomRightResizeHandle.Visibility = visibility;
                }

                if (manipulationAdorner.topLeftResizeHandle != null)
                {
                    manipulationAdorner.topLeftResizeHandle.Visibility = visibility;
                }

                if (manipulationAdorner.topRightResizeHandle != null)
                {
                    manipulationAdorner.topRightResizeHandle.Visibility = visibility;
                }

                // Same combined rule as in the rotation handler: border visible only when both
                // flags are true.
                manipulationAdorner.border.Visibility =
                    manipulationAdorner.IsResizingEnabled && manipulationAdorner.IsRotationEnabled
                        ? ElementVisibility.Visible
                        : ElementVisibility.Hidden;

                if (manipulationAdorner.ElementTree != null)
                {
                    manipulationAdorner.ElementTree.RootElement.Invalidate();
                }
            }
        }

        /// <summary>
        /// Returns this instance typed as the interface, so internal code such as the size-changed
        /// handler can call the explicitly implemented resolver methods.
        /// </summary>
        internal IAdornerPartResolver PartResolver
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Gets the resize activation radius.
        /// </summary>
        double IAdornerPartResolver.GetResizeActivationRadius()
        {
            // With scaling enabled, the radius is in screen units as is; otherwise it is divided
            // by the zoom, e.g. radius 10 at zoom 2 gives 5.
            if (this.IsScalingEnabled)
            {
                return this.ResizeActivationRadius;
            }

            return this.ResizeActivationRadius / this.Diagram.Zoom;
        }

        /// <summary>
        /// Gets the rotate activation radius.
        /// </summary>
        double IAdornerPartResolver.GetRotateActivationRadius()
        {
            // Both branches return the same value, so the rotate radius is never adjusted for zoom
            // here.
            if (this.IsScalingEnabled)
            {
                return this.RotateHitTestRadius;
            }

            return this.RotateHitTestRadius;
        }

        /// <summary>
        /// Gets the rectangle that approximates the rotation element.
        /// </summary>
        /// <param name="forceRecalculation">If true forces the recalculation of the element.</param>
        /// <returns>Element's approximation.</returns>
        Rect IAdornerPartResolver.GetRotationElementBounds(bool forceRecalculation)
        {
            // Bounds exist only after GetRotationElementOffset has cached the rotation ratio;
            // until then Rect.Empty is returned, and forceRecalculation does not trigger that
            // caching here.
            if (!Utils.IsNanOrInfinity(this.rotationPartBounds.X) && !Utils.IsNanOrInfinity(this.rotationPartBounds.Y))
            {
                // The part's center is the selection's center-top point plus the zoom-scaled
                // offset from the cached ratio; the rectangle is then built around that center
                // using GetWidth and GetHeight.
                var location = this.Diagram.SelectionBounds.CenterTop().Add(this.ScalePoint(this.CalculateOffset(this.rotationPartBounds, this.rotationPart)));
                var rect = new Rect(location.X - GetWidth(this.rotationPart) / 2, location.Y - GetHeight(this.rotationPart) / 2, GetWidth(this.rotationPart), GetHeight(this.rotationPart));

                // The rectangle is rotated by the adorner's current angle about the selection
                // point at RenderTransformOrigin, normally its center, so hit testing follows a
                // rotated selection.
                var containerCenter = this.Diagram.SelectionBounds.Pivot(this.RenderTransformOrigin);

                return rect.RotateRect(this.Rotation.Angle, containerCenter);
            }

            return Rect.Empty;
        }

        /// <summary>
        /// Gets the offset for the rotation element.
        /// </summary>
        /// <param name="forceRecalculation">If true forces the recalculation the offset.</param>
        /// <returns>The offset.</returns>
        Point IAdornerPartResolver.GetRotationElementOffset(bool forceRecalculation)
        {
            // The X ratio is measured from the horizontal center, because the rotation part is
            // center-aligned. Example: adorner 200x100, margin-free position (89, 0), part 15 wide
            // gives X ratio (89-100)/200 = -0.055, Y ratio 0 and width ratio 0.075.
            if (forceRecalculation || Utils.IsNanOrInfinity(this.rotationPartBounds.X) || Utils.IsNanOrInfinity(this.rotationPartBounds.Y))
            {
                var visualBounds = GetVisualBounds(this.rotationPart, this);
                var position = PositionWithoutMargin(visualBounds.TopLeft(), this.rotationPart);

                this.rotationPartBounds = new Rect(
                    new Point(
                    (position.X - this.Width / 2) / this.Width,
                    position.Y / this.Height),
                    new Size(
                    this.rotationPart.ActualWidth / this.Width,
                    this.rotationPart.ActualHeight / this.Height));
            }

            // Continuing the example with margin (-7,-20,0,0): X = -0.055*200 + 0.075*200/2 - 7/2
            // = -7, and Y = 0 + 15/2 - 20 = -12.5 if the part is 15 high, giving offset (-7,
            // -12.5) from center-top.
            return this.ScalePoint(this.CalculateOffset(this.rotationPartBounds, this.rotationPart));
        }

        /// <summary>
        /// Gets the offset for the top left resizing handle.
        /// </summary>
        /// <param name="forceRecalculation">If true forces the recalculation the offset.</param>
        /// <returns>The offset.</returns>
        Point IAdornerPartResolver.GetTopLeftResizeHandleOffset(bool forceRecalculation)
        {
            // The top-left handle's ratio is measured from the adorner's top-left corner, so X and
            // Y are plain fractions of width and height.
            if (forceRecalculation || Utils.IsNanOrInfinity(this.topLeftResizeHandleBounds.X) || Utils.IsNanOrInfinity(this.topLeftResizeHandleBounds.Y))
            {
                var visualBounds = GetVisualBounds(this.topLeftResizeHandle, this);
                var position = PositionWithoutMargin(visualBounds.TopLeft(), this.topLeftResizeHandle);

                this.topLeftResizeHandleBounds = new Rect(
                    new Point(
                    position.X / this.Width,
                    position.Y / this.Height),
                    new Size(
                    this.topLeftResizeHandle.ActualWidth / this.Width,
                    this.topLeftResizeHandle.ActualHeight / this.Height));
            }

            // For left and top alignment, CalculateOffset adds half the handle size plus the
            // margin, so the returned point is the handle's center relative to the corner.
            return this.ScalePoint(this.CalculateOffset(this.topLeftResizeHandleBounds, this.topLeftResizeHandle));
        }

        /// <summary>
        /// Gets the offset for the top right resizing handle.
        /// </summary>
        /// <param name="forceRecalculation">If true forces the recalculation the offset.</param>
        /// <returns>The offset.</returns>
        Point IAdornerPartResolver.GetTopRightResizeHandleOffset(bool forceRecalculation)
        {
            // The X ratio is measured from the right edge, so it is zero or negative. Example:
            // adorner 200 wide, handle 10 wide at X 190 gives (190-200)/200 = -0.05 and width
            // ratio 0.05.
            if (forceRecalculation || Utils.IsNanOrInfinity(this.topRightResizeHandleBounds.X) || Utils.IsNanOrInfinity(this.topRightResizeHandleBounds.Y))
            {
                var visualBounds = GetVisualBounds(this.topRightResizeHandle, this);
                var position = PositionWithoutMargin(visualBounds.TopLeft(), this.topRightResizeHandle);

                this.topRightResizeHandleBounds = new Rect(
                    new Point(
                    (position.X - this.Width) / this.Width,
                    position.Y / this.Height),
                    new Size(
                    this.topRightResizeHandle.ActualWidth / this.Width,
                    this.topRightResizeHandle.ActualHeight / this.Height));
            }

            // Continuing the example: X = -0.05*200 + 0.05*200 - 10/2 = -5, and Y = 0 + 5 for a
            // 10-high handle, so the center sits at (-5, 5) from the top-right corner, or (-2.5,
            // 2.5) at zoom 2 without scaling.
            return this.ScalePoint(this.CalculateOffset(this.topRightResizeHandleBounds, this.topRightResizeHandle));
        }

        /// <summary>
        /// Gets the offset for the bottom left resizing handle.
        /// </summary>
        /// <param name="forceRecalculation">If true forces the recalculation the offset.</param>
        /// <returns>The offset.</returns>
        Point IAdornerPartResolver.GetBottomLeftResizeHandleOffset(bool forceRecalculation)
        {
            // X is measured from the left edge and Y from the bottom edge, matching the handle's
            // left/bottom alignment.
            if (forceRecalculation || Utils.IsNanOrInfinity(this.bottomLeftResizeHandleBounds.X) || Utils.IsNanOrInfinity(this.bottomLeftResizeHandleBounds.Y))
            {
                var visualBounds = GetVisualBounds(this.bottomLeftResizeHandle, this);
                var position = PositionWithoutMargin(visualBounds.TopLeft(), this.bottomLeftResizeHandle);

                this.bottomLeftResizeHandleBounds = new Rect(
                    new Point(
                    position.X / this.Width,
                    (position.Y - this.Height) / this.Height),
                    new Size(
                    this.bottomLeftResizeHandle.ActualWidth / this.Width,
                    this.bottomLeftResizeHandle.ActualHeight / this.Height));
            }

            return this.ScalePoint(this.CalculateOffset(this.bottomLeftResizeHandleBounds, this.bottomLeftResizeHandle));
        }

        /// <summary>
        /// Gets the offset for the bottom right resizing handle.
        /// </summary>
        /// <param name="forceRecalculation">If true forces the recalculation the offset.</param>
        /// <returns>The offset.</returns>
        Point IAdornerPartResolver.GetBottomRightResizeHandleOffset(bool forceRecalculation)
        {
            // Both ratios are measured from the bottom-right corner, so both are zero or negative
            // for a handle inside the adorner.
            if (forceRecalculation || Utils.IsNanOrInfinity(this.bottomRightResizeHandleBounds.X) || Utils.IsNanOrInfinity(this.bottomRightResizeHandleBounds.Y))
            {
                var visualBounds = GetVisualBounds(this.bottomRightResizeHandle, this);
                var position = PositionWithoutMargin(visualBounds.TopLeft(), this.bottomRightResizeHandle);

                this.bottomRightResizeHandleBounds = new Rect(
                    new Point(
                    (position.X - this.Width) / this.Width,
                    (position.Y - this.Height) / this.Height),
                    new Size(
                    this.bottomRightResizeHandle.ActualWidth / this.Width,
                    this.bottomRightResizeHandle.ActualHeight / this.Height));
            }

            return this.ScalePoint(this.CalculateOffset(this.bottomRightResizeHandleBounds, this.bottomRightResizeHandle));
        }

        public void Update(IEnumerable<object> items, bool show)
        {
            // Items are enumerated twice, by FirstOrDefault and by Count, so a lazily produced
            // sequence is evaluated twice.
            var connection = items.FirstOrDefault() as IConnection;

            bool isSingleConnectionSelected = items.Count() == 1 && connection != null;
            // A single enabled connection whose connectors can be manipulated gets its own
            // connector handles, so this adorner is collapsed even when show is true.
            bool isConnectorVisible = isSingleConnectionSelected && connection.IsConnectorsManipulationEnabled && connection.IsEnabled;

            // Hiding uses Collapsed, not Hidden, unlike the handle toggles in the property-changed
            // handlers.
            var visibility = show ? ElementVisibility.Visible : ElementVisibility.Collapsed;

            if (isConnectorVisible)
            {
                visibility = ElementVisibility.Collapsed;
            }

            this.Visibility = visibility;
        }

        public virtual Point GetRenderTransformOrigin()
        {
            return this.RenderTransformOrigin;
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            // The assembly is used only to load the embedded rotate image below.
            Assembly addIn = typeof(ManipulationAdorner).Assembly;

            // -- create controlling elements
            this.topLeftResizeHandle = new ManipulationAdornerElement();
            this.topLeftResizeHandle.Alignment = ContentAlignment.TopLeft;
            this.topLeftResizeHandle.HorizontalAlignment = HorizontalAlignment.Left;
            this.topLeftResizeHandle.VerticalAlignment = VerticalAlignment.Top;

            this.Children.Add(this.topLeftResizeHandle);

            this.topRightResizeHandle = new ManipulationAdornerElement();
            this.topRightResizeHandle.Alignment = ContentAlignment.TopRight;
            this.topRightResizeHandle.HorizontalAlignment = HorizontalAlignment.Right;
            this.topRightResizeHandle.VerticalAlignment = VerticalAlignment.Top;

            this.Children.Add(this.topRightResizeHandle);

            this.bottomLeftResizeHandle = new ManipulationAdornerElement();
            this.bottomLeftResizeHandle.Alignment = ContentAlignment.BottomLeft;
            this.bottomLeftResizeHandle.HorizontalAlignment = HorizontalAlignment.Left;
            this.bottomLeftResizeHandle.VerticalAlignment = VerticalAlignment.Bottom;

            this.Children.Add(this.bottomLeftResizeHandle);

            this.bottomRightResizeHandle = new ManipulationAdornerElement();
            this.bottomRightResizeHandle.Alignment = ContentAlignment.BottomRight;
            this.bottomRightResizeHandle.HorizontalAlignment = HorizontalAlignment.Right;
            this.bottomRightResizeHandle.VerticalAlignment = VerticalAlignment.Bottom;

            this.Children.Add(this.bottomRightResizeHandle);

            this.border = new LightVisualElement();
            this.border.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.border.BorderBoxStyle = BorderBoxStyle.SingleBorder;
            this.border.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.border.DrawBorder = true;
            // The border is drawn only and does not take mouse input, so clicks reach the elements
            // beneath it.
            this.border.ShouldHandleMouseInput = false;

            this.Children.Add(this.border);

            using (var resStream = addIn.GetManifestResourceStream("Telerik.WinControls.UI.Resources.rotate.png"))
            using (var bitmap = new Bitmap(resStream))
            {
                // The image is copied into a new Bitmap because GDI+ bitmaps read from a stream
                // need that stream kept open; the copy stays valid after the stream and source
                // bitmap are disposed.
                var bmp = new Bitmap(bitmap);
                this.rotationPart = new ManipulationAdornerElement(bmp, 15, 15);
                this.rotationPart.Alignment = ContentAlignment.TopCenter;
                this.rotationPart.HorizontalAlignment = HorizontalAlignment.Center;
                this.rotationPart.VerticalAlignment = VerticalAlignment.Top;
                // The negative left and top margins pull the rotation image left of center and
                // above the top edge; PositionWithoutMargin and CalculateOffset account for them
                // when computing its offset.
                this.rotationPart.Margin = new Padding(-7, -20, 0, 0);

                this.Children.Add(this.rotationPart);
            }

            var renderTransform = this.RenderTransform as TransformGroup;
            // The first child of the render transform group is replaced by a new group whose
            // transforms are ensured, so the zoom translation can be read at index 2 of that inner
            // group.
            renderTransform.Children[0] = new TransformGroup();
            (renderTransform.Children[0] as TransformGroup).EnsureTransforms();

            if (renderTransform != null)
            {
                this.panTranslation = renderTransform.Children[2] as TranslateTransform;
                var transformGroup = renderTransform.Children[0] as TransformGroup;
                if (transformGroup != null)
                {
                    this.zoomTranslation = transformGroup.Children[2] as TranslateTransform;
                }
            }
        }

        /// <summary>
        /// Sets the zoom translation to (x, y), or adds to it when isAddition is true; returns
        /// false if the translation is missing or a coordinate is infinite.
        /// </summary>
        internal bool ApplyZoomTranslation(double x, double y, bool isAddition = false)
        {
            return ApplyTranslation(this.zoomTranslation, x, y, isAddition);
        }

        internal bool ApplyPanTranslation(double x, double y, bool isAddition = false)
        {
            return ApplyTranslation(this.panTranslation, x, y, isAddition);
        }

        /// <summary>
        /// Maps the element's local rectangle into the parent's coordinates by combining the
        /// inverse of the parent's total transform with the element's own. Rect.Empty is returned
        /// for a null or zero-size element, or if any step throws.
        /// </summary>
        private static Rect GetVisualBounds(FrameworkElement visualElement, FrameworkElement parentElement)
        {
            var bounds = Rect.Empty;
            if (visualElement != null && visualElement.ActualWidth > 0 && visualElement.ActualHeight > 0)
            {
                try
                {
                    var inversTransform = parentElement.TotalTransform;
                    inversTransform.Invert();
                    inversTransform.Multiply(visualElement.TotalTransform);
                    var transformed = inversTransform.TransformRectangle((RectangleF)new Rect(0, 0, visualElement.ActualWidth, visualElement.ActualHeight));

                    bounds = new Rect(transformed.X, transformed.Y, transformed.Width, transformed.Height);
                }
                catch
                {
                }
            }

            return bounds;
        }

        /// <summary>
        /// The explicit Height is used when it is a finite number, otherwise the laid-out
        /// ActualHeight; GetWidth follows the same rule.
        /// </summary>
        private static double GetHeight(FrameworkElement element)
        {
            if (!Utils.IsNanOrInfinity(element.Height))
            {
                return element.Height;
            }

            return element.ActualHeight;
        }

        private static double GetWidth(FrameworkElement element)
        {
            if (!Utils.IsNanOrInfinity(element.Width))
            {
                return element.Width;
            }

            return element.ActualWidth;
        }

        /// <summary>
        /// With isAddition the offsets accumulate, e.g. X 10 plus 5 becomes 15; without it X
        /// becomes 5.
        /// </summary>
        private static bool ApplyTranslation(TranslateTransform transform, double x, double y, bool isAddition)
        {
            if (transform != null && !double.IsInfinity(x) && !double.IsInfinity(y))
            {
                if (isAddition)
                {
                    transform.X = transform.X + x;
                    transform.Y = transform.Y + y;
                }
                else
                {
                    transform.X = x;
                    transform.Y = y;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Undoes the margin's shift so the position is where the element would sit without a
        /// margin. A right-aligned element is moved left by its right margin, so that margin is
        /// added back; a left-aligned one has its left margin subtracted; a centered element shifts
        /// by half of each side.
        /// </summary>
        private static Point PositionWithoutMargin(Point position, FrameworkElement element)
        {
            if (element == null)
            {
                return new Point();
            }

            var margin = element.Margin;

            var result = new Point();

            if (element.HorizontalAlignment == HorizontalAlignment.Right)
            {
                result.X = position.X + margin.Right;
            }
            else if (element.HorizontalAlignment == HorizontalAlignment.Left)
            {
                result.X = position.X - margin.Left;
            }
            else
            {
                result.X = position.X - margin.Left / 2 + margin.Right / 2;
            }

            if (element.VerticalAlignment == VerticalAlignment.Bottom)
            {
                result.Y = position.Y + margin.Bottom;
            }
            else if (element.VerticalAlignment == VerticalAlignment.Top)
            {
                result.Y = position.Y - margin.Top;
            }
            else
            {
                result.Y = position.Y - margin.Top / 2 + margin.Bottom / 2;
            }

            return result;
        }

        private void OnManipulationAdornerSizeChanged(object sender, EventArgs e)
        {
            // The handler runs only once. At that point the adorner has a size, so dividing by
            // Width and Height gives usable ratios.
            this.SizeChanged -= this.OnManipulationAdornerSizeChanged;

            this.PartResolver.GetRotationElementOffset(true);
            this.PartResolver.GetTopLeftResizeHandleOffset(true);
            this.PartResolver.GetTopRightResizeHandleOffset(true);
            this.PartResolver.GetBottomLeftResizeHandleOffset(true);
            this.PartResolver.GetBottomRightResizeHandleOffset(true);
        }

        /// <summary>
        /// Reverses the ratio math: the ratio position is scaled back by the adorner size, then
        /// moved to the element's center according to its alignment and margin, giving the center's
        /// offset from the matching corner or edge point. A null element yields (0, 0).
        /// </summary>
        private Point CalculateOffset(Rect ratio, FrameworkElement element)
        {
            if (element == null)
            {
                return new Point();
            }

            var margin = element.Margin;

            var result = new Point(ratio.X * this.Width, ratio.Y * this.Height);

            if (element.HorizontalAlignment == HorizontalAlignment.Right)
            {
                // For right alignment, ratio.X is negative from the right edge; adding the
                // handle's full ratio width and subtracting half its actual width and the right
                // margin lands on its center.
                result.X += ratio.Width * this.Width - element.ActualWidth / 2 - margin.Right;
            }
            else if (element.HorizontalAlignment == HorizontalAlignment.Left)
            {
                result.X += element.ActualWidth / 2 + margin.Left;
            }
            else
            {
                // For center alignment, the half ratio width moves from the left edge of the part
                // to its middle, and half of each margin reverses the centered margin shift.
                result.X += ratio.Width * this.Width / 2 + margin.Left / 2 - margin.Right / 2;
            }

            if (element.VerticalAlignment == VerticalAlignment.Bottom)
            {
                result.Y += ratio.Height * this.Height - element.ActualHeight / 2 - margin.Bottom;
            }
            else if (element.VerticalAlignment == VerticalAlignment.Top)
            {
                result.Y += element.ActualHeight / 2 + margin.Top;
            }
            else
            {
                result.Y += ratio.Height * this.Height / 2 + margin.Top / 2 - margin.Bottom / 2;
            }

            return new Point(result.X, result.Y);
        }

        /// <summary>
        /// Offsets are computed in adorner units; without scaling they are divided by the diagram
        /// zoom, so zoom 2 halves them.
        /// </summary>
        private Point ScalePoint(Point point)
        {
            if (this.IsScalingEnabled)
            {
                return point;
            }

            return point.Divide(this.Diagram.Zoom);
        }
    }
}
