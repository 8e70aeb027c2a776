namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents a snapping item used by the <see cref="SnappingLineCalculator"/> CalculateSnappingLines method.
    /// </summary>
    /// <remarks>
    /// Note that the <see cref="IDiagramItem"/> property might be null. In this case, 
    /// the <see cref="CurrentBounds"/> property may be used as a visual item. This is 
    /// often the case where snapping lines are calculated for a logical element (for example, the central shape 
    /// of a diagram polar layout) which doesn't have a visual (<see cref="IDiagramItem"/>) presence.
    /// </remarks>
    public struct SnappingItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SnappingItem"/> struct.
        /// </summary>
        /// <param name="item">The diagram item which is associated with this SnappingItem instance.</param>
        /// <param name="currentBounds">The bounds of the diagram item used for snapping.</param>
        public SnappingItem(IDiagramItem item, Rect currentBounds)
            : this()
        {
            // Item may be null; CurrentBounds alone then describes the logical element being
            // snapped.
            this.Item = item;
            this.CurrentBounds = currentBounds;
        }

        /// <summary>
        /// Gets the diagram item which is associated with this SnappingItem instance.
        /// </summary>
        public IDiagramItem Item { get; private set; }

        /// <summary>
        /// Gets the bounds of the diagram item used for snapping.
        /// </summary>
        public Rect CurrentBounds { get; private set; }
    }
}
