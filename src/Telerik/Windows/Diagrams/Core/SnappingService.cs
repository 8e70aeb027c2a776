namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a service that calculates snap information and sets the position of the diagram items.
    /// </summary>
    public class SnappingService : GraphServiceBase, ISnappingService
    {
        private HashSet<SnappingItem> listOfStaticItems = new HashSet<SnappingItem>();
        private IDiagramItem mainItem;
        private bool isSnapToItemsEnabled;
        private bool isSnapToGridEnabled;
        private SnappingEngine snappingEngine = new SnappingEngine();
        private Point previousMousePosition;

        /// <summary>
        /// Initializes a new instance of the <see cref="SnappingService"/> class.
        /// </summary>
        /// <param name="graph">The graph.</param>
        public SnappingService(IGraphInternal graph)
            : base(graph)
        {
        }

        /// <summary>
        /// Occurs when the snap lines are recalculated.
        /// </summary>
        public event EventHandler<SnappingLinesCalculatedEventArgs> SnappingLinesCalculated;
        
        /// <summary>
        /// Gets the horizontal distance between the cells.
        /// </summary>
        private int SnapX
        {
            get
            {
                if (this.Graph == null)
                {
                    return 0;
                }

                return this.Graph.SnapX;
            }
        }

        /// <summary>
        /// Gets the vertical distance between the cells.
        /// </summary>
        private int SnapY
        {
            get
            {
                if (this.Graph == null)
                {
                    return 0;
                }

                return this.Graph.SnapY;
            }
        }

        /// <summary>
        /// Initializes the snapping properties.
        /// </summary>
        /// <param name="staticItems">The static items.</param>
        /// <param name="mainItem">The main item.</param>
        /// <param name="isSnapToItemsEnabled">The is snap to items enabled.</param>
        /// <param name="isSnapToGridEnabled">The is snap to grid enabled.</param>
        /// <param name="initialPosition">The initial position.</param>
        public virtual void InitializeSnap(IEnumerable<IShape> staticItems, IDiagramItem mainItem, bool isSnapToItemsEnabled, bool isSnapToGridEnabled, Point initialPosition)
        {
            this.mainItem = mainItem;
            this.isSnapToItemsEnabled = isSnapToItemsEnabled;
            this.isSnapToGridEnabled = isSnapToGridEnabled;

            // The static set is rebuilt only when item snapping is on. Otherwise the previous set
            // stays but is ignored, because CalculateSnappingOffset checks the flag first.
            if (this.isSnapToItemsEnabled)
            {
                this.listOfStaticItems = SnappingService.CreateStaticItems(staticItems);
            }

            this.previousMousePosition = initialPosition;
        }

        /// <summary>
        /// Snaps the given point to grid points.
        /// </summary>
        /// <param name="point">The point.</param>
        public virtual Point SnapPoint(Point point)
        {
            return point.Snap(this.SnapX, this.SnapY);
        }

        /// <summary>
        /// Snaps the position of the given items.
        /// </summary>
        /// <param name="selectedItems">The selected items.</param>
        /// <param name="newPosition">The new position.</param>
        public virtual Point SnapItems(IEnumerable<IDiagramItem> selectedItems, Point newPosition)
        {
            // Offsets are incremental from the last returned position, not from the drag start.
            // Suppose the previous position is (100,100), newPosition is (107,103) and the
            // snapping offset is (-2,1). The final offset is (5,4), and (105,104) is returned and
            // kept as the base for the next call.
            var newOffset = newPosition.Substract(this.previousMousePosition);
            var snappingOffset = this.CalculateSnappingOffset(selectedItems, newOffset);
            var finalOffset = newOffset.Add(snappingOffset);
            var point = this.previousMousePosition.Add(finalOffset);
            this.previousMousePosition = point;
            return point;
        }

        /// <summary>
        /// Clears the snap information.
        /// </summary>
        public virtual void ClearSnap()
        {
            // After this, CalculateSnappingOffset returns zero until InitializeSnap runs again.
            // The static set is empty and mainItem is null, so neither branch applies.
            this.listOfStaticItems = new HashSet<SnappingItem>();
            this.mainItem = null;
            this.OnSnappingLinesCalculated(null);
        }

        /// <summary>
        /// Sets the snap engine.
        /// </summary>
        /// <param name="snappingEngine">The snapping engine.</param>       
        public virtual void SetSnappingEngine(SnappingEngine snappingEngine)
        {
            // Rejecting null keeps the engine non-null for CalculateSnappingOffset.
            if (snappingEngine != null)
            {
                this.snappingEngine = snappingEngine;
            }
            else
            {
                throw new ArgumentNullException("snappingEngine", "The snapping engine can not be null.");
            }
        }

        private static HashSet<SnappingItem> CreateStaticItems(IEnumerable<IShape> shapes)
        {
            var items = new HashSet<SnappingItem>();
            foreach (var shape in shapes)
            {
                // Bounds are captured once here. Static shapes that move during the drag keep
                // their old rectangles.
                var snappingItem = new SnappingItem(shape, shape.ActualBounds);
                items.Add(snappingItem);
            }

            return items;
        }

        private static HashSet<SnappingItem> CreateItemsToSnap(IEnumerable<IDiagramItem> diagramItems, Point offset)
        {
            var items = new HashSet<SnappingItem>();
            foreach (var item in diagramItems)
            {
                var shape = item as IShape;
                // Shapes are measured by ActualBounds and other items by Bounds. The rectangle is
                // moved by the offset with its size unchanged.
                var bounds = shape == null ? item.Bounds : shape.ActualBounds;
                var modified = new Rect(bounds.Left + offset.X, bounds.Top + offset.Y, bounds.Width, bounds.Height);
                var snappingItem = new SnappingItem(item, modified);
                items.Add(snappingItem);
            }

            return items;
        }

        private Point CalculateSnappingOffset(IEnumerable<IDiagramItem> selectedItems, Point offset)
        {
            var newOffset = new Point(0, 0);
            var info = SnappingEngine.SnappingInfo.Empty;

            // Item snapping needs at least one static item. With an empty set it falls back to
            // grid-only snapping.
            if (this.isSnapToItemsEnabled && this.listOfStaticItems.Count > 0)
            {
                var extraOffset = new Point(0, 0);

                // When both modes are on, only the main item's position is snapped to the grid.
                // That correction is handed to the engine as extraOffset instead of being applied
                // directly.
                if (this.isSnapToGridEnabled && this.mainItem != null)
                {
                    var position = this.mainItem.Position.Add(offset);
                    var snapped = this.SnapPoint(position);
                    extraOffset = snapped.Substract(position);
                }

                var itemsToSnap = CreateItemsToSnap(selectedItems, offset);
                info = this.snappingEngine.CalculateItemsToItemsSnapping(itemsToSnap, this.listOfStaticItems, this.SnapX, this.SnapY, extraOffset);
                this.OnSnappingLinesCalculated(info);
                newOffset = new Point(info.DeltaX, info.DeltaY);
            }
            else if (this.isSnapToGridEnabled && this.mainItem != null)
            {
                // If SnapPoint maps (47,33) to (50,30), the offset is (3,-3). Every selected item
                // moves by it, not only the main item.
                var position = this.mainItem.Position.Add(offset);
                var snapped = this.SnapPoint(position);
                newOffset = snapped.Substract(position);
            }

            return newOffset;
        }

        private void OnSnappingLinesCalculated(SnappingEngine.SnappingInfo snapInfo)
        {
            // A null argument, as sent by ClearSnap, is reported with the Empty info's lines so
            // listeners can drop the drawn guides.
            snapInfo = snapInfo ?? SnappingEngine.SnappingInfo.Empty;

            if (this.SnappingLinesCalculated != null)
            {
                var args = new SnappingLinesCalculatedEventArgs(snapInfo.VerticalSnappingLines, snapInfo.HorizontalSnappingLines);
                this.SnappingLinesCalculated(this, args);
            }
        }
    }
}
