using System.Diagnostics;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents a diagram shape segment.
    /// </summary>
    [DebuggerDisplay("{Position}, [{Count}]")]
    public class DiagramShapeSegment : DiagramSegment<IShape>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramShapeSegment"/> class.
        /// </summary>
        /// <param name="position">The segment position.</param>
        public DiagramShapeSegment(DiagramSegmentPosition position)
            : base(position)
        {
        }
    }
}
