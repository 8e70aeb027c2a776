using System.Windows;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents the result from a layout iteration for a <see cref="IShape"/>.
    /// </summary>
    public sealed class ShapeLayoutState
    {
        /// <summary>
        /// Gets or sets the resulting position of the shape.
        /// </summary>
        public Point Position { get; set; }
    }
}
