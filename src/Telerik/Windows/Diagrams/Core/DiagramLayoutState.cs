using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents the result from a layout iteration for a <see cref="IGraph"/>.
    /// </summary>
    public sealed class DiagramLayoutState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramLayoutState"/> class.
        /// </summary>
        public DiagramLayoutState()
        {
            // Both maps start empty so a layout can add entries straight away. Keys are unique, so
            // each shape or connection can hold only one state per layout pass.
            this.ConnectionStates = new Dictionary<IConnection, ConnectionLayoutState>();
            this.ShapeStates = new Dictionary<IShape, ShapeLayoutState>();
        }

        /// <summary>
        /// Gets or sets the state per each <see cref="IShape"/>.
        /// </summary>
        public Dictionary<IShape, ShapeLayoutState> ShapeStates { get; set; }

        /// <summary>
        /// Gets or sets the state per each <see cref="IConnection"/>.
        /// </summary>
        public Dictionary<IConnection, ConnectionLayoutState> ConnectionStates { get; set; }
    }
}
