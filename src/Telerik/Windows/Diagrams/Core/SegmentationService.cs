namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides access to the functionality that assists to efficient filtering of diagram shapes based on their position.
    /// </summary>
    public class SegmentationService : GraphServiceBase, ISegmentationService
    {
        /// <summary>
        /// Grid cells by cell index. Cells are created on demand and removed only when SegmentStep
        /// changes. Querying an area also creates its empty cells.
        /// </summary>
        private readonly Dictionary<DiagramSegmentPosition, DiagramShapeSegment> segments = new Dictionary<DiagramSegmentPosition, DiagramShapeSegment>();
        /// <summary>
        /// Reverse index from a shape to the cells holding it. It is kept in step with each cell's
        /// set, so unmapping does not scan the grid.
        /// </summary>
        private readonly Dictionary<IShape, List<DiagramShapeSegment>> shapeToSegments = new Dictionary<IShape, List<DiagramShapeSegment>>();

        private int segmentStep = DiagramConstants.SegmentStep;

        /// <summary>
        /// Initializes a new instance of the <see cref="SegmentationService"/> class.
        /// </summary>
        /// <param name="graph">The view model.</param>
        public SegmentationService(IGraphInternal graph) 
            : base(graph)
        {
        }

        /// <summary>
        /// Gets or sets a value that represents the segmentation step.
        /// </summary>
        public int SegmentStep
        {
            get
            {
                return this.segmentStep;
            }

            set
            {
                // Any change rebuilds the whole grid from Graph.Shapes, because cell indices
                // depend on the step. A value of zero or less leaves the grid empty, and GetShapes
                // then returns every shape.
                if (this.segmentStep != value)
                {
                    this.segmentStep = value;

                    this.segments.Clear();
                    this.shapeToSegments.Clear();
                    this.MapShapes(this.Graph.Shapes);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the diagram shapes segmentation is enabled.
        /// </summary>
        public virtual bool IsSegmentationEnabled
        {
            get
            {
                return this.segmentStep > 0;
            }
        }

        /// <summary>
        /// Maps specified shapes and stores how they are associated to the segmentation grid.
        /// </summary>
        /// <param name="shapes">The shapes.</param>
        public virtual void MapShapes(IEnumerable<IShape> shapes)
        {
            foreach (var shape in shapes)
            {
                this.MapShape(shape);
            }
        }

        /// <summary>
        /// Maps specified shapes and stores how they are associated to the segmentation grid.
        /// </summary>
        /// <param name="shape">The shape.</param>
        public virtual void MapShape(IShape shape)
        {
            this.MapShape(shape, shape.ActualBounds);
        }

        /// <summary>
        /// Maps specified shapes and stores how they are associated to the segmentation grid.
        /// </summary>
        /// <param name="shape">The shape.</param>
        /// <param name="bounds">The shape bounds.</param>
        public virtual void MapShape(IShape shape, Rect bounds)
        {
            // Zero-size bounds return before unmapping, so the shape keeps whatever cells it was
            // mapped to before.
            if (bounds.Width == 0 && bounds.Height == 0)
            {
                return;
            }
            
            // The step is checked too because IsSegmentationEnabled is virtual. A step of zero
            // would divide by zero in GetShapeSegments.
            if (!this.IsSegmentationEnabled || this.SegmentStep <= 0)
            {
                return;
            }

            var segmentsToMap = this.GetShapeSegments(bounds);
            // Must run before adding. It drops cells the new bounds no longer cover and creates
            // the shape's entry that MapSegments indexes into.
            this.UnmapSegments(shape, segmentsToMap);
            // AddItem is false for cells that already hold the shape. Only newly covered cells are
            // appended, so the list stays free of duplicates.
            foreach (var segment in segmentsToMap.Where(segment => segment.AddItem(shape)))
            {
                this.MapSegments(shape, segment);
            }
        }

        /// <summary>
        /// Unmaps the specified shape from all segmentation grid cells.
        /// </summary>
        /// <param name="shape">The shape.</param>
        public virtual void UnmapShape(IShape shape)
        {
            // Shapes that were never mapped are ignored.
            if (this.shapeToSegments.ContainsKey(shape))
            {
                foreach (var segment in this.shapeToSegments[shape])
                {
                    segment.RemoveItem(shape);
                }

                this.shapeToSegments.Remove(shape);
            }
        }

        /// <summary>
        /// Gets the collection of shapes that are partially or fully inside a specified area.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="delta">A value used to calculate the bounds in which we collect shapes: new Rect(point.X - delta, point.Y - delta, 2 * delta, 2 * delta)</param>
        /// <returns>An IEnumerable of shapes that are inside the specified area.</returns>
        public virtual IEnumerable<IShape> GetShapes(Point point, double delta)
        {
            // A square of side 2 * delta centred on the point. For example, (10, 20) with delta 5
            // gives Rect(5, 15, 10, 10).
            return this.GetShapes(new Rect(point.X - delta, point.Y - delta, 2 * delta, 2 * delta));
        }

        /// <summary>
        /// Gets the collection of shapes that are partially or fully inside a specified area.
        /// </summary>
        /// <param name="rect">The rectangle that defines the bounds of the area in which to collect shapes.</param>
        /// <returns>An IEnumerable of shapes that are inside the specified area.</returns>
        public virtual IEnumerable<IShape> GetShapes(Rect rect)
        {
            // Without segmentation there is no filtering: every shape in the graph is returned.
            if (!this.IsSegmentationEnabled || this.SegmentStep <= 0)
            {
                return this.Graph.Shapes;
            }

            var shapes = new List<IShape>();
            var segments = this.GetShapeSegments(rect);
            foreach (var segment in segments)
            {
                // A shape spanning several cells is added once per cell. The result is not
                // de-duplicated.
                shapes.AddRange(segment.Items);
            }

            return shapes;
        }

        private IEnumerable<DiagramShapeSegment> GetShapeSegments(Rect bounds)
        {
            var topLeft = bounds.TopLeft();
            var bottomRight = bounds.BottomRight();

            // The cast and integer division truncate toward zero. With a step of 100, X = 250
            // gives cell 2 and X = -50 gives cell 0.
            int x = (int)topLeft.X / this.SegmentStep;
            int y = (int)topLeft.Y / this.SegmentStep;

            int x2 = (int)bottomRight.X / this.SegmentStep;
            int y2 = (int)bottomRight.Y / this.SegmentStep;

            // Moves a top-left coordinate between -step and 0 into cell -1. With a step of 100, X
            // = -50 lands in cell -1 instead of sharing cell 0 with positive coordinates.
            if (x == 0 && topLeft.X < 0 && this.SegmentStep > -topLeft.X)
            {
                x = -1;
            }

            if (y == 0 && topLeft.Y < 0 && this.SegmentStep > -topLeft.Y)
            {
                y = -1;
            }

            DiagramSegmentPosition position = new DiagramSegmentPosition(x, y);
            DiagramSegmentPosition position2 = new DiagramSegmentPosition(x2, y2);

            var shapeSegments = new List<DiagramShapeSegment>();
            // Rows run by Y and columns by X, both bounds inclusive. A rect inside one cell yields
            // exactly one segment.
            for (int i = position.Y; i <= position2.Y; i++)
            {
                for (int j = position.X; j <= position2.X; j++)
                {
                    var pos = new DiagramSegmentPosition(j, i);
                    DiagramShapeSegment segment;
                    if (!this.segments.TryGetValue(pos, out segment))
                    {
                        segment = new DiagramShapeSegment(pos);
                        this.segments.Add(pos, segment);
                    }

                    shapeSegments.Add(segment);
                }
            }

            return shapeSegments;
        }

        private void UnmapSegments(IShape shape, IEnumerable<DiagramShapeSegment> except)
        {
            if (!this.shapeToSegments.ContainsKey(shape))
            {
                this.shapeToSegments.Add(shape, new List<DiagramShapeSegment>());
            }

            var shapeSegments = this.shapeToSegments[shape];
            // Removing at i shifts the next element into i, hence the i-- to avoid skipping it.
            for (int i = 0; i < shapeSegments.Count; i++)
            {
                // except holds the segments for the new bounds. They come from the same
                // dictionary, so the match is by reference.
                if (!except.Contains(shapeSegments[i]))
                {
                    shapeSegments[i].RemoveItem(shape);
                    shapeSegments.RemoveAt(i);
                    i--;
                }
            }
        }

        private void MapSegments(IShape shape, DiagramShapeSegment segment)
        {
            // Relies on UnmapSegments having created the entry for this shape.
            this.shapeToSegments[shape].Add(segment);
        }
    }
}
