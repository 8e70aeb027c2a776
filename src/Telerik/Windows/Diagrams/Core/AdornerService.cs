namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides access to the functionality for managing the adorner and calculating the positions of its resizes, rotate and move icons.
    /// </summary>
    public class AdornerService : GraphServiceBase, IAdornerService
    {
        /// <summary>
        /// Margin by which the frame is grown for multi-item selections. The handle positions are
        /// computed from the grown rect.
        /// </summary>
        private const int InflateValue = 7;
        private Rect inflatedAdornerBounds = Rect.Empty;
        private Rect adornerBounds = Rect.Empty;
        
        private IEnumerable<IDiagramItem> selectedItems;
        private double adornerAngle;
        private bool publishSelectionChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdornerService"/> class.
        /// </summary>
        /// <param name="graph">The view model.</param>
        public AdornerService(IGraphInternal graph) 
            : base (graph)
        {
        }

        /// <summary>
        /// Gets The angle of the adorner.
        /// </summary>
        public double AdornerAngle
        {
            get 
            {
                return this.adornerAngle; 
            }

            private set 
            { 
                // Assigned angles always pass through Utils.CoerceAngle, so AdornerAngle can
                // differ from the value set.
                double coercedValue = Utils.CoerceAngle(value);
                if (this.adornerAngle != coercedValue)
                {
                    this.adornerAngle = coercedValue;
                }
            }
        }
                
        /// <summary>
        /// Gets The actual bounds of the adorner.
        /// </summary>
        public Rect AdornerBounds
        {
            get 
            { 
                return this.adornerBounds; 
            }

            private set
            {
                if (this.adornerBounds != value)
                {
                    this.adornerBounds = value;
                    // The inflated rect is refreshed only here, so it always matches the current
                    // bounds.
                    this.inflatedAdornerBounds = value.InflateRect(InflateValue);
                    this.publishSelectionChanged = true;
                }

                // Publishes when the bounds changed, or when a selection change is pending even
                // with equal bounds. The flag is cleared so each change raises one event.
                if (this.publishSelectionChanged)
                {
                    this.Graph.PublishDiagramEvent(DiagramEvent.SelectionBoundsChanged);

                    this.publishSelectionChanged = false;
                }
            }
        }

        /// <summary>
        /// Gets a value that represents the part of the adorner that is used for resizing the bounds of selected diagram shapes.
        /// </summary>
        public Rect InflatedAdornerBounds
        {
            get
            {
                // With no selection or a single item the handles sit on the plain bounds; only
                // multi-item selections use the grown rect. Count() enumerates the stored sequence
                // on every call.
                if (this.selectedItems == null || this.selectedItems.Count() <= 1)
                {
                    return this.AdornerBounds;
                }
                
                return this.inflatedAdornerBounds;
            }
        }

        /// <summary>
        /// Gets the resize activation radius.
        /// </summary>
        public double ResizeActivationRadius 
        {
            get
            {
                var resolver = this.Graph.GetAdornerPartResolver();
                // No resolver means a radius of 0.
                return resolver == null ? 0 : resolver.GetResizeActivationRadius();
            }
        }

        /// <summary>
        /// Gets the rotate activation radius.
        /// </summary>
        public double RotateActivationRadius 
        {
            get
            {
                var resolver = this.Graph.GetAdornerPartResolver();
                return resolver == null ? 0 : resolver.GetRotateActivationRadius();
            }
        }

        /// <summary>
        /// Gets a value that represents the rotation point of the adorner - the point around which the adorner rotation is performed.
        /// </summary>
        /// <returns>A point that represents the rotation point of the adorner.</returns>
        public Point RotationPoint()
        {
            var resolver = this.Graph.GetAdornerPartResolver();
            if (resolver != null)
            {
                // The position depends on InflatedAdornerBounds, so it shifts by the inflate
                // margin when more than one item is selected.
                Point offset = resolver.GetRotationElementOffset(false);
                return
                    this.InflatedAdornerBounds.CenterTop(
                        resolver.GetRenderTransformOrigin(), 
                        this.AdornerAngle,
                        offset);
            }

            // With no resolver, a NaN point is returned. Callers must test it with double.IsNaN,
            // since NaN compares unequal to everything.
            return new Point(double.NaN, double.NaN);
        }

        /// <summary>
        /// Gets a value that represents the top left resize Handle of the adorner - the control that is used for changing the width and the height of the selected diagram shapes.
        /// </summary>
        /// <returns>A point that represents the position of the resize handle of the adorner.</returns>
        public Point TopLeft()
        {
            var resolver = this.Graph.GetAdornerPartResolver();
            if (resolver != null)
            {
                Point offset = resolver.GetTopLeftResizeHandleOffset(false);
                return
                    this.InflatedAdornerBounds.TopLeft(
                        resolver.GetRenderTransformOrigin(),
                        this.AdornerAngle,
                        offset);
            }

            return new Point(double.NaN, double.NaN);
        }

        /// <summary>
        /// Gets a value that represents top right resize Handle of the adorner - the control that is used for changing the width and the height of the selected diagram shapes.
        /// </summary>
        /// <returns>A point that represents the position of the resize handle of the adorner.</returns>
        public Point TopRight()
        {
            var resolver = this.Graph.GetAdornerPartResolver();
            if (resolver != null)
            {
                Point offset = resolver.GetTopRightResizeHandleOffset(false);
                return
                    this.InflatedAdornerBounds.TopRight(
                        resolver.GetRenderTransformOrigin(),
                        this.AdornerAngle,
                        offset);
            }

            return new Point(double.NaN, double.NaN);
        }

        /// <summary>
        /// Gets a value that represents the bottom left resize Handle of the adorner - the control that is used for changing the width and the height of the selected diagram shapes.
        /// </summary>
        /// <returns>A point that represents the position of the resize handle of the adorner.</returns>
        public Point BottomLeft()
        {
            var resolver = this.Graph.GetAdornerPartResolver();
            if (resolver != null)
            {
                Point offset = resolver.GetBottomLeftResizeHandleOffset(false);
                return
                    this.InflatedAdornerBounds.BottomLeft(
                        resolver.GetRenderTransformOrigin(),
                        this.AdornerAngle,
                        offset);
            }

            return new Point(double.NaN, double.NaN);
        }

        /// <summary>
        /// Gets a value that represents the bottom right resize Handle of the adorner - the control that is used for changing the width and the height of the selected diagram shapes.
        /// </summary>
        /// <returns>A point that represents the position of the resize handle of the adorner.</returns>
        public Point BottomRight()
        {
            var resolver = this.Graph.GetAdornerPartResolver();
            if (resolver != null)
            {
                Point offset = resolver.GetBottomRightResizeHandleOffset(false);
                return
                    this.InflatedAdornerBounds.BottomRight(
                        resolver.GetRenderTransformOrigin(),
                        this.AdornerAngle,
                        offset);
            }

            return new Point(double.NaN, double.NaN);
        }

        /// <summary>
        /// Gets a value that represents the center of the adorner.
        /// </summary>
        public Point Center()
        {
            var resolver = this.Graph.GetAdornerPartResolver();
            if (resolver == null)
            {
                return new Point(double.NaN, double.NaN);
            }

            return this.InflatedAdornerBounds.Center(resolver.GetRenderTransformOrigin(), this.AdornerAngle);
        }

        /// <summary>
        /// Updates the selected items that the adorner is responsible for.
        /// </summary>
        /// <param name="newItems">The new selected items.</param>
        public void UpdateSelectedItems(IEnumerable<IDiagramItem> newItems)
        {
            // Only marks the event as pending; SelectionBoundsChanged is raised on the next
            // AdornerBounds assignment. The sequence is stored as given, so a lazy query is
            // re-evaluated each time it is counted.
            this.publishSelectionChanged = true;
            this.selectedItems = newItems;
        }

        /// <summary>
        /// Updates the the size of the adorner.
        /// </summary>
        /// <param name="newBounds">The new adorner bounds.</param>
        public virtual void UpdateAdornerBounds(Rect newBounds)
        {
            // Keeps the top-left corner and raises width and height to at least
            // MinimumAdornerSize, so a zero-width or zero-height selection still gets a frame.
            double minSize = DiagramConstants.MinimumAdornerSize;
            this.AdornerBounds =
                new Rect(
                    newBounds.TopLeft(),
                    new Size(System.Math.Max(minSize, newBounds.Width), System.Math.Max(minSize, newBounds.Height)));
        }

        /// <summary>
        /// Updates the the size of the adorner by a specified delta.
        /// </summary>
        /// <param name="deltaPosition">The change of the position of the adorner.</param>
        /// <param name="deltaWidth">The change of the width of the adorner.</param>
        /// <param name="deltaHeight">The change of the height of the adorner.</param>
        public virtual void UpdateAdornerBounds(Point deltaPosition, double deltaWidth = 0, double deltaHeight = 0)
        {
            // The clamp applies after the delta, so the position still moves when the size stops
            // at the minimum. For example, X = 100, Width = 50, deltaPosition.X = -10 and
            // deltaWidth = 10 give X = 90, Width = 60.
            Rect newBounds =
                new Rect(
                    this.AdornerBounds.X + deltaPosition.X,
                    this.AdornerBounds.Y + deltaPosition.Y,
                    System.Math.Max(DiagramConstants.MinimumAdornerSize, this.AdornerBounds.Width + deltaWidth),
                    System.Math.Max(DiagramConstants.MinimumAdornerSize, this.AdornerBounds.Height + deltaHeight));

            this.AdornerBounds = newBounds;
        }

        /// <summary>
        /// Updates the the angle of the adorner.
        /// </summary>
        /// <param name="newAngle">The new angle of the adorner.</param>
        public virtual void UpdateAdornerAngle(double newAngle = double.NaN)
        {
            // Nothing happens until a selection has been set, even if an explicit angle is passed.
            if (this.selectedItems == null)
            {
                return;
            }

            // An explicit angle wins. NaN, the default, means the angle is derived from the
            // selection.
            if (!double.IsNaN(newAngle))
            {
                this.AdornerAngle = newAngle;
                return;
            }

            // Only a single shape lends its rotation. Several items, or a single item that is not
            // a shape, reset the frame to 0.
            if (this.selectedItems.Count() == 1 && this.selectedItems.ElementAt(0) is IShape)
            {
                this.AdornerAngle = (this.selectedItems.ElementAt(0) as IShape).RotationAngle;
                return;
            }

            this.AdornerAngle = 0;
        }
    }
}
