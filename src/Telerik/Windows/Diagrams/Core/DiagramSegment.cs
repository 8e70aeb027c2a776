namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents a diagram segment.
    /// </summary>
    /// <typeparam name="T">The diagram items type that the current segment holds.</typeparam>
    public class DiagramSegment<T>
    {
        /// <summary>
        /// A set, so an item is held at most once per cell however often it is added.
        /// </summary>
        private readonly HashSet<T> hashSet = new HashSet<T>();

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramSegment{T}"/> class.
        /// </summary>
        /// <param name="position">The position.</param>
        public DiagramSegment(DiagramSegmentPosition position)
        {
            this.Position = position;
        }

        /// <summary>
        /// Gets the items that are positioned within this segment.
        /// </summary>
        public IEnumerable<T> Items
        {
            get
            {
                // Returns the live set. Adding or removing items while a caller enumerates it
                // makes that enumeration throw.
                return this.hashSet;
            }
        }

        /// <summary>
        /// Gets the items count for the current segment.
        /// </summary>
        public int Count
        {
            get
            {
                return this.hashSet.Count;
            }
        }

        /// <summary>
        /// Gets the position relative to other segments.
        /// </summary>
        public DiagramSegmentPosition Position { get; private set; }

        /// <summary>
        /// Adds an item to the current segment.
        /// </summary>
        /// <param name="item">The item to add.</param>
        /// <returns>Returns true if the item is added and not already present in the collection.</returns>
        public bool AddItem(T item)
        {
            // False for an item already present, which lets callers tell a newly covered cell from
            // one that already held the item.
            if (!this.hashSet.Contains(item))
            {
                return this.hashSet.Add(item);
            }

            return false;
        }

        /// <summary>
        /// Removes an item from the current segment.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        /// <returns>Returns true if the item is removed.</returns>
        public bool RemoveItem(T item)
        {
            if (this.hashSet.Contains(item))
            {
                return this.hashSet.Remove(item);
            }

            return false;
        }
    }
}
