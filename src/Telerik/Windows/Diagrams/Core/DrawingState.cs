namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the state of the drawing
    /// </summary>
    public class DrawingState
    {
        /// <summary>
        /// Initializes a new instance of the DrawingState class
        /// </summary>
        public DrawingState()
        {
            // Both start as empty sequences rather than null, so they can be enumerated without a
            // null check. When passed to DrawingToolSegment.GetSegments, the two are read by the
            // same index.
            this.AnchorPoints = Enumerable.Empty<Point>();
            this.ControlPoints = Enumerable.Empty<Point>();
        }

        /// <summary>
        /// Gets or sets the anchor points of the drawn shape
        /// </summary>
        public IEnumerable<Point> AnchorPoints { get; set; }

        /// <summary>
        /// Gets or sets the control points of the drawn shape
        /// </summary>
        public IEnumerable<Point> ControlPoints { get; set; }
    }
}
