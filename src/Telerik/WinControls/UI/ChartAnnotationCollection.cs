using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The chart annotation collection.
    /// </summary>
    public class ChartAnnotationCollection : Collection<ChartAnnotation>
    {
        /// <summary>
        /// Every annotation in this collection is also a child of the owner area. The overrides
        /// below keep the two lists in step.
        /// </summary>
        private ChartArea owner;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartAnnotationCollection"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public ChartAnnotationCollection(ChartArea owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Gets the owner.
        /// </summary>
        public ChartArea Owner
        {
            get
            {
                return this.owner;
            }
        }

        /// <summary>
        /// Inserts the item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        protected override void InsertItem(int index, ChartAnnotation item)
        {
            // The item is stored first and then attached to the area, so it is already in the
            // collection when the area receives it.
            base.InsertItem(index, item);
            this.owner.Children.Add(item);
        }

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="index">The index.</param>
        protected override void RemoveItem(int index)
        {
            // The annotation is read before removal because afterwards the index no longer refers
            // to it.
            var annotation = this[index];
            this.owner.Children.Remove(annotation);
            base.RemoveItem(index);
        }

        /// <summary>
        /// Clears the item.
        /// </summary>
        protected override void ClearItems()
        {
            // Each annotation is detached from the area before the list is emptied. Once the list
            // is cleared, the items can no longer be reached to detach them.
            for (int i = 0; i < this.Count; i++)
            {
                this.owner.Children.Remove(this[i]);
            }

            base.ClearItems();
        }

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="items">
        /// The items.
        /// </param>
        public void AddRange(params ChartAnnotation[] items)
        {
            // Each item goes through Add, so InsertItem also attaches it to the area. A null array
            // throws here.
            for (int i = 0; i < items.Length; i++)
            {
                this.Add(items[i]);
            }
        }
    }
}
