/*
 * Drives the diagram's viewport: zooming, panning, fitting and bringing content into view, plus
 * batch-update counting, data-source change listeners and binding-context propagation. Public
 * entry points work out a pan offset and a coerced zoom level, then apply them through PanInternal
 * and ZoomInternal, which forward to the transformation service. The service's completion callback
 * writes the resulting scale and translation back into the Zoom and Position properties and the
 * main panel. The suppressViewportUpdate, isZoomProcessingInProgress and isPanProcessingInProgress
 * flags keep those write-backs and property callbacks from re-entering each other.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;
using Point = Telerik.Windows.Diagrams.Core.Point;
using Rect = Telerik.Windows.Diagrams.Core.Rect;
using Thickness = Telerik.Windows.Diagrams.Core.Thickness;

namespace Telerik.WinControls.UI
{
    public partial class RadDiagramElement : LightVisualElement, ISupportContainerGenerator<RadDiagramItem>, IGraphInternal, IGraph, ISerializable, ISupportManipulation
    {
        public void ZoomIn(double? factor = null, Point? targetPoint = null)
        {
            // Wheel zooming also comes through here, so these calls are never animated; the step
            // size is chosen in CalculateNewZoom.
            this.ChangeZoom(factor, targetPoint, false, true);
        }

        public void ZoomOut(double? factor = null, Point? targetPoint = null)
        {
            this.ChangeZoom(factor, targetPoint, false, false);
        }

        /// <summary>
        /// Fits all graph's items on the viewport, controlling the zoom and pan parameters
        /// </summary>
        protected void AutoFit()
        {
            var defaultMargin = new Thickness(10);
            this.AutoFit(defaultMargin, false);
        }

        /// <summary>
        /// Fits all graph's items on the viewport, controlling the zoom and pan parameters
        /// </summary>
        protected void AutoFit(Thickness margin, bool useAnimation = true)
        {
            // The enclosing bounds of all content, compared with the visible surface rectangle,
            // give the fit zoom and offset.
            var totalBounds = this.CalculateEnclosingBounds(true, true, true);
            var viewport = new Rect(0, 0, this.ItemsSurfaceActualWidth, this.ItemsSurfaceActualHeight);

            // Fitting is skipped when there is nothing to fit or when the margins leave no room,
            // e.g. a surface 15 wide with 10 on each side leaves -5.
            if (totalBounds.IsEmpty ||
                viewport.IsEmpty ||
                viewport.Width - margin.Left - margin.Right <= 0 ||
                viewport.Height - margin.Top - margin.Bottom <= 0)
            {
                return;
            }

            var info = DiagramTransformationService.CalculateFit(totalBounds, viewport, margin);

            // The flag stops the completion handler from unblocking virtualization and recomputing
            // the viewport while the pan is applied; only the zoom step that follows is allowed to
            // finish the sequence.
            this.suppressViewportUpdate = true;
            this.PanInternal(info.PanOffset);
            this.suppressViewportUpdate = false;
            this.ZoomInternal(info.ZoomLevel, info.ZoomCenter, ZoomType.Absolute, useAnimation);
        }

        /// <summary>
        /// Initializes an asynchronous fit operation for the graph's items, controlling the zoom and pan parameters
        /// </summary>
        protected void AutoFitAsync(Thickness margin, bool useAnimation = true)
        {
            // Only the request is stored here; the margin and animation choice are kept for a
            // later fit.
            this.shouldFit = true;
            this.asyncFitMargin = margin;
            this.asyncFitAnimation = useAnimation;
        }

        /// <summary>
        /// Fits the <see cref="RadDiagramElement" /> to the <see cref="Rect" /> provided. 
        /// </summary>
        [Obsolete("This method will be removed. Use BringIntoView instead.")]
        public bool FitTo(Rect newViewport, bool useAnimation = true)
        {
            var topLeft = newViewport.TopLeft();
            // Only the width sets the zoom, so a rectangle half as wide as the surface gives a
            // rate of 2 before coercion, whatever its height.
            var rate = this.ItemsSurfaceActualWidth / newViewport.Width;
            if (Utils.IsNanOrInfinity(topLeft))
            {
                return false;
            }

            var newPosition = topLeft;
            var newZoomPoint = new Point(0, 0);
            var newZoom = (double)OnZoomPropertyCoerced(null, rate);
            // The rectangle's top-left becomes the pan position, with the zoom anchored at the
            // origin.
            var info = DiagramTransformationService.CalculateFit(newPosition, newZoomPoint, newZoom);

            this.suppressViewportUpdate = true;
            this.PanInternal(info.PanOffset);
            this.suppressViewportUpdate = false;
            this.ZoomInternal(info.ZoomLevel, info.ZoomCenter, ZoomType.Absolute, useAnimation);

            return true;
        }

        /// <summary>
        /// Brings the provided view port into view. Returns false if Rect is empty
        /// </summary>
        /// <param name="newViewPort">The viewport to be brought into view.</param>
        /// <param name="useAnimation">Whether to use animation-based transition into this view port.</param>
        public bool BringIntoView(Rect newViewPort, bool useAnimation = true)
        {
            if (newViewPort.IsEmpty)
            {
                return false;
            }

            var surfaceWidth = this.ItemsSurfaceActualWidth;
            var surfaceHeight = this.ItemsSurfaceActualHeight;
            var widthRatio = surfaceWidth / newViewPort.Width;
            var heightRatio = surfaceHeight / newViewPort.Height;
            // Taking the smaller ratio makes the whole rectangle fit: on an 800 by 600 surface a
            // 400 by 400 rectangle gives ratios 2 and 1.5, so the zoom is 1.5.
            double zoomLevel = Math.Min(widthRatio, heightRatio);
            var newPosition = new Point(newViewPort.Center().X, newViewPort.Center().Y);
            // The rectangle's center is placed at the surface center, here (400, 300).
            var newZoomPoint = new Point(surfaceWidth / 2.0, surfaceHeight / 2.0);
            // Coercion keeps the computed zoom inside the range allowed by
            // DiagramTransformationService.CoerceZoom.
            var newZoom = (double)OnZoomPropertyCoerced(null, zoomLevel);
            var info = DiagramTransformationService.CalculateFit(newPosition, newZoomPoint, newZoom);

            this.suppressViewportUpdate = true;
            this.PanInternal(info.PanOffset);
            this.suppressViewportUpdate = false;
            this.ZoomInternal(info.ZoomLevel, info.ZoomCenter, ZoomType.Absolute, useAnimation);
            // The controller is told about the change explicitly, because the pan ran with
            // viewport updates suppressed.
            this.controller.OnViewportChanged();

            return true;
        }

        /// <summary>
        /// Brings the provided view port into view. Returns false if Rect is empty
        /// </summary>
        /// <param name="position">The <see cref="Point"/> to be brought into view.</param>
        /// <param name="zoomLevel">Zoom level after bringing into view. Defaulted to 1</param>
        /// <param name="useAnimation">Whether to use animation-based transition into this view port.</param>
        public bool BringIntoView(Point position, double zoomLevel = 1, bool useAnimation = true)
        {
            if (Utils.IsNanOrInfinity(position))
            {
                return false;
            }

            var newPosition = position;
            // Unlike the Rect overload, the zoom is anchored at the origin, so the given point
            // ends up at the top-left rather than the center.
            var newZoomPoint = new Point(0, 0);
            var newZoom = (double)OnZoomPropertyCoerced(null, zoomLevel);
            var info = DiagramTransformationService.CalculateFit(newPosition, newZoomPoint, newZoom);

            this.suppressViewportUpdate = true;
            this.PanInternal(info.PanOffset);
            this.suppressViewportUpdate = false;
            this.ZoomInternal(info.ZoomLevel, info.ZoomCenter, ZoomType.Absolute, useAnimation);
            this.controller.OnViewportChanged();

            return true;
        }

        /// <summary>
        /// Brings the provided item's container bounds into view. 
        /// The item will be located to the center of the view port. 
        /// Returns false if container is empty or Rect contains NaN or Infinity
        /// </summary>
        /// <param name="item">The item to be brought into view.</param>
        /// <param name="zoomLevel">Zoom level after bringing into view. Defaulted to 1</param>
        /// <param name="useAnimation">Whether to use animation-based transition into this view port.</param>
        public bool BringIntoView(object item, double zoomLevel = 1d, bool useAnimation = true)
        {
            var container = this.ContainerGenerator.ContainerFromItem(item);

            // When no container is found, the center of Rect.Empty is tested instead, and the
            // method returns false if that point is NaN or infinite.
            var position = container != null ? container.Bounds.Center() : Rect.Empty.Center();
            if (Utils.IsNanOrInfinity(position))
            {
                return false;
            }

            var newPosition = position;
            // Anchoring at the surface center places the item's center in the middle of the view.
            var newZoomPoint = this.ItemsSurfaceCenter;
            var newZoom = (double)OnZoomPropertyCoerced(null, zoomLevel);
            var info = DiagramTransformationService.CalculateFit(newPosition, newZoomPoint, newZoom);

            this.suppressViewportUpdate = true;
            this.PanInternal(info.PanOffset);
            this.suppressViewportUpdate = false;
            this.ZoomInternal(info.ZoomLevel, info.ZoomCenter, ZoomType.Absolute, false);
            this.controller.OnViewportChanged();

            return true;
        }

        /// <summary>
        /// Resets the <see cref="RadDiagramElement"/> viewport to its initial state - Position {0,0} and Zoom 1.0
        /// </summary>
        public void ResetViewport(bool useAnimation = true)
        {
            // Pans to the origin at zoom 1 through the point overload, which also notifies the
            // controller.
            this.BringIntoView(new Point(0, 0), 1, useAnimation);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.IsZoomEnabled)
            {
                // A positive delta zooms in and a negative delta zooms out, both around the
                // cursor; a zero delta does nothing.
                if (e.Delta > 0)
                {
                    this.ZoomIn(targetPoint: e.GetPosition(this.DiagramElement));
                }
                else if (e.Delta < 0)
                {
                    this.ZoomOut(targetPoint: e.GetPosition(this.DiagramElement));
                }
            }
        }

        protected virtual void OnPositionChanged(Point oldPosition, Point newPosition)
        {
            // The pan is skipped inside PanInternal when this change was itself written back by
            // the completion handler.
            this.PanInternal(newPosition);

            var args = new PositionChangedEventArgs(oldPosition, newPosition, null);
            this.PublishDiagramEvent(DiagramEvent.PositionChanged, args);
        }

        protected virtual void OnZoomChanged(double oldZoom, double newZoom)
        {
            // The zoom is centered on the middle of the surface, converted back to untransformed
            // diagram coordinates.
            var center = this.ItemsSurfaceCenter;
            var baseCenter = this.transformationService.TransformToOriginal(center);
            this.ZoomInternal(newZoom, baseCenter, ZoomType.Incremental, false);
            // bll is called only when it is non-null, with the old and new levels and the same
            // base center.
            if (this.bll != null)
            {
                var args = new DiagramZoomEventArgs(oldZoom, baseCenter, newZoom, false);
                this.bll(this, args);
            }
        }

        /// <summary>
        /// Called upon the RouteConnections property changed
        /// </summary>
        protected virtual void OnRouteConnectionsChanged(bool newValue, bool oldValue)
        {
            // Each connection's Route flag is set to match the new value.
            this.connections.ForEach(c => c.Route = newValue);
        }

        private static object OnPositionPropertyCoerced(RadObject d, object baseValue)
        {
            var diagram = (RadDiagramElement)d;
            var position = (Point)baseValue;

            // NaN or infinite positions are rejected by keeping the current Location.
            if (Utils.IsNanOrInfinity(position))
            {
                return diagram.Location;
            }

            return position;
        }

        private static void OnRoutingPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var graph = (RadDiagramElement)d;
            graph.OnRouteConnectionsChanged((bool)e.NewValue, (bool)e.OldValue);
        }

        private static void OnBridgesPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var graph = (RadDiagramElement)d;
            // Only Polyline connections are redrawn when bridges change.
            graph.connections.Where(connection => connection.ConnectionType == ConnectionType.Polyline).ForEach(connection => connection.UpdateVisualState());
        }

        private static void OnCornerRoundingPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var graph = (RadDiagramElement)d;
            // Only RoutedPolyline connections are redrawn when corner rounding changes.
            graph.connections.Where(connection => connection.ConnectionType == ConnectionType.RoutedPolyline).ForEach(connection => connection.UpdateVisualState());
        }

        private static void OnPositionPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            var diagram = (RadDiagramElement)d;
            if (diagram != null)
            {
                // The current effective value is read back rather than taken from the event
                // arguments.
                var value = diagram.GetValue(e.Property);
                diagram.OnPositionChanged((Point)e.OldValue, (Point)value);
            }
        }

        /// <summary>
        /// The RadObject argument is not used, so the other methods call this with null as a plain
        /// clamp.
        /// </summary>
        private static object OnZoomPropertyCoerced(RadObject d, object baseValue)
        {
            var targetValue = Convert.ToDouble(baseValue);
            var coercedLevel = DiagramTransformationService.CoerceZoom(targetValue);
            return coercedLevel;
        }

        private static void OnZoomPropertyChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            if (d is RadDiagramElement diagram)
            {
                var value = diagram.GetValue(e.Property);
                diagram.OnZoomChanged(Convert.ToDouble(e.OldValue), Convert.ToDouble(value));
            }
        }

        private static double CalculateNewZoom(double oldZoom, double? factor, bool isZoomIn)
        {
            double newZoom = double.NaN;
            // An explicit positive, finite factor is added or subtracted, e.g. zoom 1.0 with
            // factor 0.25 zooming out gives 0.75 before coercion.
            if (factor.HasValue && factor.Value > 0 && !Utils.IsNanOrInfinity(factor.Value))
            {
                var zoom = !isZoomIn ? oldZoom - factor.Value : oldZoom + factor.Value;
                newZoom = DiagramTransformationService.CoerceZoom(zoom);
            }
            else
            {
                // The default step is additive unless DiagramConstants.ZoomFactor equals 0.5, in
                // which case ZoomScaleFactor is used multiplicatively.
                if (!DiagramConstants.ZoomFactor.Equals(0.5))
                {
                    var zoom = !isZoomIn ? oldZoom - DiagramConstants.ZoomFactor : oldZoom + DiagramConstants.ZoomFactor;
                    newZoom = DiagramTransformationService.CoerceZoom(zoom);
                }
                else
                {
                    var zoom = !isZoomIn ? oldZoom / DiagramConstants.ZoomScaleFactor : oldZoom * DiagramConstants.ZoomScaleFactor;
                    newZoom = DiagramTransformationService.CoerceZoom(zoom);
                    // In the multiplicative branch, a result that coercion had to change is
                    // dropped and the old zoom kept, so zooming stops short of the limit instead
                    // of snapping to it; the additive branches clamp instead.
                    newZoom = newZoom == zoom ? zoom : oldZoom;
                }
            }

            return newZoom;
        }

        private void OnPanAndZoomServiceTransformationStarted(object sender, DiagramTransformationEventArgs e)
        {
            // Extra content on the item information adorner is hidden while a transformation runs.
            if (this.itemInformationAdorner != null)
            {
                this.itemInformationAdorner.IsAdditionalContentVisible = false;
            }

            // For asynchronous transformations, the union of the current viewport and the
            // destination area in base coordinates is realized, and virtualization is then blocked
            // so those items stay realized until completion clears the block.
            if (e.IsAsync)
            {
                var bounds = new Rect(0, 0, this.ItemsSurfaceActualWidth, this.ItemsSurfaceActualHeight);
                var sourceBounds = e.FromTransformedToBase(bounds);
                var viewport = Utils.Union(sourceBounds, this.Viewport);
                if (viewport != this.Viewport)
                {
                    this.VirtualizationService.Realize(viewport);
                    this.VirtualizationService.IsBlocked = true;
                }
            }
        }

        private void OnPanAndZoomServiceTransformationCompleted(object sender, DiagramTransformationEventArgs e)
        {
            if (e.TransformationType == DiagramTransformationType.Zoom)
            {
                // While the flag is set, the Zoom property write can reach ZoomInternal, which
                // returns early, so the scale that was just applied is not applied again.
                this.isZoomProcessingInProgress = true;
                this.Zoom = this.transformationService.ScaleX;
                this.isZoomProcessingInProgress = false;
            }
            else
            {
                this.isPanProcessingInProgress = true;
                // The panel offset is the translation plus the scale offset, the same sum
                // ZoomInternal uses.
                this.mainPanel.PositionOffset = new SizeF(
                    (float)(this.transformationService.TranslationX + this.transformationService.ScaleOffsetX),
                    (float)(this.transformationService.TranslationY + this.transformationService.ScaleOffsetY));

                // The flag likewise makes PanInternal ignore the Position write-back.
                this.Position = new Point(this.transformationService.TranslationX, this.transformationService.TranslationY);
                this.isPanProcessingInProgress = false;
            }

            // The viewport is recomputed and virtualization unblocked only after the last running
            // transformation ends outside a suppressed sequence.
            if (!this.transformationService.IsTransformationRunning && !this.suppressViewportUpdate)
            {
                this.VirtualizationService.IsBlocked = false;
                this.UpdateViewport();
            }

            this.UpdateManipulationAdorner();

            // Both grids and the element are redrawn after every pan or zoom.
            this.BackgroundGrid.Refresh(true);
            this.BackgroundPageGrid.Refresh(true);
            this.Invalidate();
        }

        public virtual void PanToPosition(Point newPosition)
        {
            var oldPosition = new Point();
            var args = new PositionChangedRoutedEventArgs(oldPosition, newPosition);

            // Panning handlers can cancel through args.Cancel before any pan happens; OnPan runs
            // only after a successful pan.
            this.OnPanning(args);

            if (args.Cancel)
            {
                return;
            }

            this.PanInternal(newPosition);

            this.OnPan(args);
        }

        private void PanInternal(Point newPosition)
        {
            // The pan is skipped while the completion handler is writing Position back.
            if (!this.isPanProcessingInProgress)
            {
                this.transformationService.Pan(newPosition.X, newPosition.Y);
            }
        }

        internal void ZoomInternal(double newZoom, Point newZoomPoint, ZoomType zoomType, bool useAnimation)
        {
            if (!this.isZoomProcessingInProgress)
            {
                // The layout is brought up to date before zooming, and the flag keeps the
                // completion handler from recomputing the viewport during this step.
                this.suppressViewportUpdate = true;
                this.UpdateLayout();

                // The adorner bounds are passed so the service can take the manipulation adorner
                // into account.
                this.transformationService.Zoom(newZoom, newZoomPoint, zoomType, useAnimation, this.CalculateAdornerBounds());

                var mainPanelPositionOffset = new SizeF(
                    (float)(this.transformationService.ScaleOffsetX + this.transformationService.TranslationX),
                    (float)(this.transformationService.ScaleOffsetY + this.transformationService.TranslationY));

                this.mainPanel.PositionOffset = mainPanelPositionOffset;

                //update panel bounds
                this.SuspendPropertyNotifications();
                this.ResumePropertyNotifications();

                // The panel's scale is set after its offset, from the service's current ScaleX and
                // ScaleY.
                this.mainPanel.ScaleTransform = new SizeF((float)this.transformationService.ScaleX, (float)this.transformationService.ScaleY);
                this.suppressViewportUpdate = false;
            }
        }

        private void ChangeZoom(double? factor, Point? targetPoint, bool useAnimation, bool isZoomIn)
        {
            var isTransformationRunning = this.transformationService.IsZoomTransformationRunning;
            // While an animated zoom is running, the next step builds on its target, so repeated
            // wheel ticks add up instead of starting from a level partway through the animation.
            var oldZoom = !isTransformationRunning ? this.Zoom : this.transformationService.TargetZoom;
            var newZoom = CalculateNewZoom(oldZoom, factor, isZoomIn);
            var center = this.CalculateNewZoomPoint(targetPoint);
            var args = new DiagramZoomEventArgs(oldZoom, center, newZoom, isTransformationRunning);

            // blk, when set, gets the proposed zoom and can mark it handled to cancel it or change
            // TargetZoom, which is the value applied.
            if (this.blk != null)
            {
                this.blk(this, args);
            }

            if (!args.Handled)
            {
                this.ZoomInternal(args.TargetZoom, center, ZoomType.Incremental, useAnimation);
            }
        }

        private Point CalculateNewZoomPoint(Point? targetPoint)
        {
            // Without a target point the surface center is used.
            var newZoomPoint = targetPoint != null ? targetPoint.Value : this.ItemsSurfaceCenter;
            // The panel layout is refreshed first so that its TotalTransform is current.
            this.mainPanel.UpdateLayout();
            var matrix = this.mainPanel.TotalTransform;
            // Inverting the panel's total transform maps a screen point into unscaled diagram
            // coordinates, which is what ZoomInternal expects as a zoom center.
            matrix.Invert();
            var point = matrix.TransformPoint((PointF)newZoomPoint);
            return (Point)point;
        }

        private CollectionChangedWeakEventListener ItemsListener
        {
            get
            {
                // The listener is created on first use and reused for every later registration and
                // removal.
                if (this.itemsListener == null)
                {
                    this.itemsListener = new CollectionChangedWeakEventListener(this.OnGraphSourceItemsChanged);
                }
                return this.itemsListener;
            }
        }

        private CollectionChangedWeakEventListener LinksListener
        {
            get
            {
                if (this.linksListener == null)
                {
                    this.linksListener = new CollectionChangedWeakEventListener(this.OnGraphSourceLinksChanged);
                }
                return this.linksListener;
            }
        }

        private void AttachCollectionChangedEvent(IGraphSource source)
        {
            // Only collections that implement INotifyCollectionChanged are listened to; others are
            // skipped silently.
            var collectionChanged = source.Items as INotifyCollectionChanged;
            if (collectionChanged != null)
            {
                this.ItemsListener.RegisterListener(collectionChanged);
            }

            collectionChanged = source.Links as INotifyCollectionChanged;
            if (collectionChanged != null)
            {
                this.LinksListener.RegisterListener(collectionChanged);
            }
        }

        private void DetachCollectionChangedEvent(IGraphSource source)
        {
            // Removal goes through the same lazily created listeners, so it mirrors
            // AttachCollectionChangedEvent.
            var collectionChanged = source.Items as INotifyCollectionChanged;
            if (collectionChanged != null)
            {
                this.ItemsListener.RemoveListener(collectionChanged);
            }

            collectionChanged = source.Links as INotifyCollectionChanged;
            if (collectionChanged != null)
            {
                this.LinksListener.RemoveListener(collectionChanged);
            }
        }

        private void AttachLinkPropertyChangedEvent(object item)
        {
            var link = item as ILink;
        }

        private void DetachLinkPropertyChangedEvent(object item)
        {
            var link = item as ILink;
        }

        public void BeginUpdate()
        {
            // Calls nest; each BeginUpdate needs a matching EndUpdate.
            this.updateSuspendedCount++;
        }

        public void EndUpdate(bool performUpdate = true)
        {
            // An extra EndUpdate at zero is ignored, so the counter never goes negative.
            if (this.updateSuspendedCount == 0)
            {
                return;
            }

            this.updateSuspendedCount--;

            // Layout is forced only when the outermost EndUpdate runs with performUpdate set:
            // after two BeginUpdate calls, the first EndUpdate leaves the count at 1 and does
            // nothing, and the second forces the layout.
            if (this.updateSuspendedCount == 0 && performUpdate)
            {
                this.ForceUpdateLayout();
            }
        }

        public bool IsUpdating
        {
            get
            {
                return this.updateSuspendedCount > 0;
            }
        }

        public virtual DiagramDataLayer DataLayer
        {
            get
            {
                return this.dataLayer;
            }
        }

        public event EventHandler BindingContextChanged
        {
            add
            {
                this.blx += value;
            }
            remove
            {
                this.blx -= value;
            }
        }

        protected internal virtual void OnBindingContextChanged(EventArgs e)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot turn it null.
            var eh = this.blx;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        public override BindingContext BindingContext
        {
            get
            {
                return this.bindingContext;
            }
            set
            {
                // Setting the same context again does nothing: no rebind and no event.
                if (this.BindingContext != value)
                {
                    // The field is stored before the base setter and the rebind, so anything that
                    // reads BindingContext during Rebind sees the new value.
                    this.bindingContext = value;

                    base.BindingContext = value;
                    // The data layer rebinds its current DataSource so that bindings resolve
                    // against the new context before listeners are notified.
                    this.dataLayer.Rebind(this.dataLayer.DataSource);

                    OnBindingContextChanged(EventArgs.Empty);
                }
            }
        }
    }
}
