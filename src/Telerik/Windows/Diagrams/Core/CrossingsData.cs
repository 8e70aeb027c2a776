namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the crossings that appear along each segment of a connection when the value of the Routing property is set to splines.
    /// </summary>
    public class CrossingsData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrossingsData"/> class.
        /// </summary>
        /// <param name="segments">The number of segments.</param>
        public CrossingsData(int segments)
        {
            // Prefilled with one empty collection per segment, so crossings can be added by
            // segment index straight away. Zero segments gives an empty list; a negative count
            // throws from the List constructor.
            SegmentCrossings = new List<PointCollection>(segments);
            for (var i = 0; i < segments; i++)
            {
                SegmentCrossings.Add(new PointCollection());
            }
        }

        /// <summary>
        /// Gets or sets The crossings for each segment.
        /// </summary>
        public IList<PointCollection> SegmentCrossings { get; set; }
    }
}
