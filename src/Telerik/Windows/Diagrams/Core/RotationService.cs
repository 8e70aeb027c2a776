using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    ///     Specialized <see cref="IRotationService" /> that rotates a <see cref="IDiagram" />.
    /// </summary>
    public class RotationService : GraphServiceBase, IRotationService
    {
        /// <summary>
        /// Angle captured by InitializeRotate; CompleteRotating reports it as the old angle, so
        /// listeners get the whole turn rather than the last step.
        /// </summary>
        private double startAngle;

        private IEnumerable<IDiagramItem> selectedItems;

        /// <summary>
        /// Last angle applied to the items; each Rotate turns them only by the difference from this
        /// value.
        /// </summary>
        private double currentAngle;

        private Rect currentBounds;

        private Point rotationPivot;

        private Point adornerOrigin;

        /// <summary>
        /// Relative to the bounds: CalculateNewPosition subtracts Width * X and Height * Y, so
        /// (0.5, 0.5) is the centre.
        /// </summary>
        private Point rotationOrigin = new Point(0.5, 0.5);

        /// <summary>
        ///     Initializes a new instance of the <see cref="RotationService" /> class.
        /// </summary>
        /// <param name="graph">The <see cref="IGraph" />.</param>
        public RotationService(IGraphInternal graph)
            : base(graph)
        {
        }

        /// <summary>
        ///     Occurs when rotate service starts rotating
        /// </summary>
        public event EventHandler<CancelingManipulationEventArgs> StartRotating;

        /// <summary>
        ///     Occurs when items are rotated.
        /// </summary>
        public event EventHandler<RotatingEventArgs> Rotating;

        /// <summary>
        ///     Occurs when rotate process has finished.
        /// </summary>
        public event EventHandler<RotatingEventArgs> CompleteRotating;

        /// <summary>
        ///     Gets a value indicating whether this instance is rotating.
        /// </summary>
        /// <value><c>true</c> if this instance is rotating; otherwise, <c>false</c>.</value>
        public bool IsRotating { get; private set; }

        /// <summary>
        ///     Gets or sets the rotation origin.
        /// </summary>
        /// <remarks>
        ///     The rotation origin is a pivot point that the items are arount which the items are rotated.
        /// </remarks>
        public Point RotationOrigin
        {
            get
            {
                return this.rotationOrigin;
            }

            // The pivot is computed only in InitializeRotate, so a new origin takes effect from
            // the next rotation.
            set
            {
                if (this.rotationOrigin != value)
                {
                    this.rotationOrigin = value;
                }
            }
        }

        /// <summary>
        ///     Initializes the rotate.
        /// </summary>
        /// <param name="newSelectedItems">The new selected items.</param>
        /// <param name="adornerAngle">The adorner angle.</param>
        /// <param name="bounds">The bounds.</param>
        public virtual void InitializeRotate(IEnumerable<IDiagramItem> newSelectedItems, double adornerAngle, Rect bounds)
        {
            this.selectedItems = newSelectedItems;
            this.currentBounds = bounds;
            // Both start at the adorner's existing angle, so the first Rotate turns items only by
            // the change from it.
            this.startAngle = this.currentAngle = adornerAngle;

            this.adornerOrigin = this.Graph.GetAdornerPartResolver().GetRenderTransformOrigin();

            // Must come after bounds, start angle and adorner origin are set, because the pivot is
            // derived from all three.
            this.CalculateRotationPivot();
        }

        /// <summary>
        ///     Starts the rotate.
        /// </summary>
        /// <param name="currentPoint">The current point.</param>
        /// <returns>Returns <c>true</c> if rotate process was started successfully; Otherwise <c>false</c>.</returns>
        public virtual bool StartRotate(Point currentPoint)
        {
            return this.OnStartRotating(currentPoint);
        }

        /// <summary>
        ///     Completes the rotate.
        /// </summary>
        /// <param name="mousePoint">The mouse point.</param>
        public virtual void CompleteRotate(Point mousePoint)
        {
            // Parent containers are refreshed and CompleteRotating is raised while selectedItems
            // is still set. Clearing it last means a Rotate before the next InitializeRotate turns
            // nothing.
            this.IsRotating = false;
            this.UpdateParentContainers();

            this.OnCompleteRotating(mousePoint);

            this.selectedItems = null;
        }

        /// <summary>
        ///     Performs an rotate.
        /// </summary>
        /// <param name="mousePosition">The current mouse position.</param>
        public virtual void Rotate(Point mousePosition)
        {
            // Whole degrees only, e.g. 37.8 becomes 37.
            double angle = Math.Floor(this.CalculateRotationAngle(mousePosition));

            // Any change under one degree returns early, so no items move and no Rotating event is
            // raised.
            if (Math.Abs(this.currentAngle - angle) < 0.000001
                || Math.Abs(angle - this.currentAngle) < 1)
            {
                return;
            }

            if (this.selectedItems != null)
            {
                // OrderBy is stable, so shapes keep their order and come before every other item.
                // Connections are therefore updated after the shapes have moved.
                foreach (IDiagramItem diagramItem in this.selectedItems.OrderBy(m => m is IShape ? 0 : 1))
                {
                    IShape shape = diagramItem as IShape;
                    if (shape != null)
                    {
                        RotateShape(shape, angle, this.rotationPivot, this.currentAngle);
                    }
                    else
                    {
                        // An item that is neither a shape nor a connection arrives as null and is
                        // ignored.
                        RotateConnection(diagramItem as IConnection, angle, this.rotationPivot, this.currentAngle);
                    }
                }
            }

            this.UpdateContainers();

            // a special behavior for RotateTransformOrigin -> we have to manually move the top left corner 
            // and keep the original adorner origin on its place
            Point adornerOffset = new Point();
            // If both origins match, the adorner turns in place. Otherwise its top-left corner
            // orbits the pivot, and the shift is reported as adornerOffset.
            if (this.RotationOrigin != this.adornerOrigin)
            {
                var relocated = CalculateNewPosition(this.currentBounds, this.adornerOrigin, this.rotationPivot, angle - this.currentAngle);
                adornerOffset.X = relocated.X - this.currentBounds.X;
                adornerOffset.Y = relocated.Y - this.currentBounds.Y;
                this.currentBounds.X = relocated.X;
                this.currentBounds.Y = relocated.Y;
            }

            // Raised before currentAngle is updated, so handlers receive both the previous and the
            // new angle.
            this.OnRotating(this.selectedItems, this.currentAngle, angle, mousePosition, adornerOffset);

            this.currentAngle = angle;
        }

        /// <summary>
        ///     Calculates the rotation angle.
        /// </summary>
        /// <param name="newPoint">The new point.</param>
        /// <returns>The calculcated angle.</returns>
        protected virtual double CalculateRotationAngle(Point newPoint)
        {
            double delta = Utils.FindAngle(this.rotationPivot, newPoint);

            // A NaN angle falls back to the current angle, which Rotate then treats as no change.
            double deltaAdjusted = double.IsNaN(delta) ? this.currentAngle : delta;
            double angle = deltaAdjusted;
            if (this.Graph.IsSnapToGridEnabled && !double.IsNaN(delta))
            {
                // Snaps down to a multiple of the step; with a step of 15, 37 becomes 30 and -5
                // becomes -15.
                angle = Math.Floor(delta / DiagramConstants.RotationAngleSnap) * DiagramConstants.RotationAngleSnap;
            }

            return angle;
        }

        /// <summary>
        ///     Updates the containers.
        /// </summary>
        protected virtual void UpdateContainers()
        {
            ContainerService.OnChildrenBoundsChange(this.selectedItems);
        }

        private static void RotateShape(IShape shape, double newAngle, Point rotationPivot, double oldAngle)
        {
            // Only the step is taken modulo 360, not the stored angle: 350 plus a 20 degree step
            // gives 370.
            shape.RotationAngle = shape.RotationAngle + (newAngle - oldAngle) % 360d;
            // The shape's render-transform origin orbits the pivot by the same step, and the shape
            // is repositioned around it.
            shape.Position = CalculateNewPosition(shape.Bounds, shape.RenderTransformOrigin, rotationPivot, newAngle - oldAngle);
        }

        /// <summary>
        /// selectionBoundsCenter receives the rotation pivot from Rotate.
        /// </summary>
        private static void RotateConnection(IConnection connection, double newAngle, Point selectionBoundsCenter, double oldAngle)
        {
            if (connection == null)
            {
                return;
            }

            // In case of Bezier curves we can rotate only the points of main figure - the intermediate points cannot be rotated.
            // There is specific path for rotation - goes through bezier rotation service, so we have to update only the subpoints.
            if (connection.ConnectionType == ConnectionType.Bezier)
            {
                connection.Update(false);
                return;
            }

            // The first and last points are the endpoints; UpdateConnection relies on that order.
            IList<Point> points = ConnectionUtilities.AllPoints(connection).Clone();

            double angleDifference = newAngle - oldAngle;
            for (int i = 0; i < points.Count; i++)
            {
                points[i] = points[i].Rotate(selectionBoundsCenter, angleDifference);
            }

            UpdateConnection(connection, points);
        }

        /// <summary>
        /// Returns the top-left corner that puts the relative origin at its rotated spot. Bounds
        /// 100 x 50 turned around their own centre (50, 25) keep that centre, so the corner stays
        /// at (0, 0).
        /// </summary>
        private static Point CalculateNewPosition(Rect bounds, Point origin, Point pivot, double angle)
        {
            Point currentOrigin = bounds.Pivot(origin);
            Point newPoint = currentOrigin.Rotate(pivot, angle);

            double left = Math.Round(newPoint.X - (bounds.Width * origin.X), 4);
            double top = Math.Round(newPoint.Y - (bounds.Height * origin.Y), 4);
            return new Point(left, top);
        }

        private static void UpdateConnection(IConnection connection, IList<Point> state)
        {
            // First and Last throw on an empty list, so at least one point is required; a single
            // point becomes both endpoints.
            var firstLast =
                new Tuple<Point, Point>(
                state.First(),
                state.Last());

            ConnectionUtilities.SetConnectionEndPoints(connection, firstLast);

            // With two or fewer points the intermediate points are not rewritten.
            if (state.Count > 2)
            {
                IList<Point> points = state.Clone();
                points.RemoveAt(0);
                points.RemoveLast();

                ConnectionUtilities.SetConnectionPoints(connection, points);
            }

            connection.Update(false);
        }

        private bool OnStartRotating(Point currentPoint)
        {
            // Set before the event so handlers see true. Any handler setting Cancel ends the
            // rotation, and with no handlers it always starts.
            this.IsRotating = true;
            if (this.StartRotating != null)
            {
                CancelingManipulationEventArgs e = new CancelingManipulationEventArgs(currentPoint);
                this.StartRotating(this, e);
                this.IsRotating = !e.Cancel;
            }

            return this.IsRotating;
        }

        private void OnCompleteRotating(Point mousePoint)
        {
            if (this.CompleteRotating != null)
            {
                // Reports the total turn from startAngle to the last applied angle, with no
                // adorner offset.
                this.CompleteRotating(this, new RotatingEventArgs(this.selectedItems, this.startAngle, this.currentAngle, mousePoint, new Point()));
            }
        }

        private void CalculateRotationPivot()
        {
            this.rotationPivot = this.currentBounds.Pivot(this.RotationOrigin);
            // When the adorner is already turned and the origins differ, the unturned pivot is
            // rotated about the adorner origin by the start angle. This keeps the pivot where it
            // appears on screen.
            if (this.startAngle != 0 && this.adornerOrigin != this.RotationOrigin)
            {
                // we use both RotationOrigin and rotation angle to properly calculate rotationPivot
                this.rotationPivot = this.rotationPivot.Rotate(this.currentBounds.Pivot(this.adornerOrigin), this.startAngle);
            }
        }

        /// <summary>
        ///     Updates the parents bounds of the containers which there children are on UpdateContainer collection.
        /// </summary>
        private void UpdateParentContainers()
        {
            if (this.selectedItems == null)
            {
                return;
            }

            // Grouping refreshes each parent container once, however many selected children it
            // has; items without a parent are skipped.
            var childrenGroupedByParents = from i in this.selectedItems
                                           group i by i.ParentContainer
                                               into g
                                               select g;

            foreach (var items in childrenGroupedByParents)
            {
                if (items.Key != null)
                {
                    items.Key.RefreshBounds();
                }
            }
        }

        private void OnRotating(IEnumerable<IDiagramItem> items, double oldAngle, double newAngle, Point mousePosition, Point adornerOffset)
        {
            if (this.Rotating != null)
            {
                this.Rotating(this, new RotatingEventArgs(items, oldAngle, newAngle, mousePosition, adornerOffset));
            }
        }
    }
}
