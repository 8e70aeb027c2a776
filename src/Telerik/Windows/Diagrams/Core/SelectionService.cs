using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    ///     Specialized <see cref="ISelectionService{TItem}" /> used for selecting shapes, connections and items.
    /// </summary>
    public class SelectionService : ISelectionService<IDiagramItem>
    {
        /// <summary>
        /// Kept in selection order; SelectNextItem steps from the last entry.
        /// </summary>
        private readonly List<IDiagramItem> selectedItems = new List<IDiagramItem>();

        /// <summary>
        /// Set just before an item's IsSelected is assigned. The next SelectItems or DeselectItems
        /// call made meanwhile returns at once and clears it, so only one nested call is swallowed.
        /// </summary>
        private bool isInternalSelection;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SelectionService" /> class.
        /// </summary>
        public SelectionService()
        {
        }

        /// <summary>
        ///     Occurs when selection on the <see cref="IDiagram" /> was changed.
        /// </summary>
        public event EventHandler<DiagramSelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        ///     Occurs when the selection on the <see cref="IDiagram" /> have chnaged,
        ///     but before updating the values and invoking the bindings.
        /// </summary>
        public event EventHandler<DiagramSelectionChangedEventArgs> PreviewSelectionChanged;

        /// <summary>
        ///     Gets the selected items.
        /// </summary>
        /// <value>The selected items.</value>
        public IEnumerable<IDiagramItem> SelectedItems
        {
            // This is the live list, so it changes as the selection changes.
            get { return this.selectedItems; }
        }

        /// <summary>
        ///     Gets the selected shapes.
        /// </summary>
        /// <value>The selected connections.</value>
        public IEnumerable<IShape> SelectedShapes
        {
            get { return this.SelectedItems.OfType<IShape>(); }
        }

        /// <summary>
        ///     Gets the selected connections.
        /// </summary>
        /// <value>The selected connections.</value>
        public IEnumerable<IConnection> SelectedConnections
        {
            get { return this.SelectedItems.OfType<IConnection>(); }
        }

        /// <summary>
        ///     Gets the number of selected items.
        /// </summary>
        /// <value>The selected items count.</value>
        public int SelectedItemsCount
        {
            get
            {
                return this.selectedItems.Count;
            }
        }

        /// <summary>
        /// Determines whether an item is selected and it is the only selected item.
        /// </summary>
        public bool IsSingleSelected(IDiagramItem item)
        {
            if (item == null)
            {
                return false;
            }

            if (item.IsSelected)
            {
                // True only when the item flags itself selected and the list holds exactly one
                // item.
                return this.selectedItems.Count == 1;
            }

            return false;
        }

        /// <summary>
        ///     Synchronizes the selection for the specified elements.
        /// </summary>
        /// <param name="model">The item.</param>
        /// <returns>Returns <c>true</c> ifSelectedItems has changed; Otherwise <c>false</c>.</returns>
        public bool SyncSelectedItems(IDiagramItem model)
        {
            // Keeps the list in line with model.IsSelected without duplicates, and returns true
            // only if the list changed. model must not be null.
            if (model.IsSelected)
            {
                if (!this.selectedItems.Contains(model))
                {
                    this.selectedItems.Add(model);
                    return true;
                }
            }
            else
            {
                if (this.selectedItems.Contains(model))
                {
                    this.selectedItems.Remove(model);

                    // Every enclosing group, up to the outermost, is marked unselected too.
                    this.GetParentGroups(model).ForEach(g => g.IsSelected = false);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///     Deselects the item.
        /// </summary>
        /// <param name="item">The item to deselect.</param>
        public virtual void DeselectItem(IDiagramItem item)
        {
            this.DeselectItems(new[] { item });
        }

        /// <summary>
        ///     Deselects a collection of items.
        /// </summary>
        /// <param name="items">The items to deselect.</param>
        public virtual void DeselectItems(IEnumerable<IDiagramItem> items)
        {
            if (this.isInternalSelection)
            {
                this.isInternalSelection = false;
                return;
            }

            // ClearSelection passes the live list, and SyncSelectedItems removes from it. Taking a
            // snapshot first keeps the loop from enumerating a list that is shrinking.
            List<IDiagramItem> itemsToUnselect = items.ToList();
            // An empty request raises no events.
            if (itemsToUnselect.Count == 0)
            {
                return;
            }

            DiagramSelectionChangedEventArgs args = this.RaiseOnPreviewSelectionChanged(itemsToUnselect, new List<IDiagramItem>());
            // Handled cancels the whole request before any item changes.
            if (args.Handled)
            {
                return;
            }

            bool hasChanged = false;
            foreach (IDiagramItem item in itemsToUnselect)
            {
                // Re-armed for every item, because a nested call consumes the flag.
                this.isInternalSelection = true;
                item.IsSelected = false;

                if (this.SyncSelectedItems(item))
                {
                    hasChanged = true;
                }
            }

            this.isInternalSelection = false;

            if (hasChanged)
            {
                // Lists every requested item as removed, including ones that were already
                // unselected.
                this.RaiseOnSelectionChanged(itemsToUnselect, new List<IDiagramItem>());
            }
        }

        /// <summary>
        ///     Selects the specified item.
        /// </summary>
        /// <param name="item">The item to select.</param>
        /// <param name="addToExistingSelection">
        ///     indicates whether the new selection should be considered as a part of the current
        ///     selection collection.
        /// </param>
        public virtual void SelectItem(IDiagramItem item, bool addToExistingSelection = false)
        {
            this.SelectItems(new[] { item }, addToExistingSelection);
        }

        /// <summary>
        ///     Selects a collection of items.
        /// </summary>
        /// <param name="items">The items to select.</param>
        public virtual void SelectItems(IEnumerable<IDiagramItem> items, bool addToExistingSelection = false)
        {
            // A null collection throws, but null entries are allowed and are skipped when
            // selecting.
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            if (this.isInternalSelection)
            {
                this.isInternalSelection = false;
                return;
            }

            List<IDiagramItem> itemsToSelect = items.ToList();
            if (itemsToSelect.Count == 0)
            {
                return;
            }

            // A replacing selection unselects every current item not in the new set; when adding,
            // nothing is removed.
            List<IDiagramItem> unselectedItems = addToExistingSelection
                ? new List<IDiagramItem>()
                : this.selectedItems.Except(items).ToList();

            DiagramSelectionChangedEventArgs args = this.RaiseOnPreviewSelectionChanged(unselectedItems, itemsToSelect);

            if (args.Handled)
            {
                return;
            }

            bool hasChanged = false;
            if (!addToExistingSelection)
            {
                foreach (IDiagramItem unselectedItem in unselectedItems)
                {
                    this.isInternalSelection = true;
                    unselectedItem.IsSelected = false;

                    if (this.SyncSelectedItems(unselectedItem))
                    {
                        hasChanged = true;
                    }
                }
            }

            foreach (IDiagramItem itemToSelect in itemsToSelect.Where(itemToSelect => itemToSelect != null))
            {
                this.isInternalSelection = true;
                itemToSelect.IsSelected = true;

                if (this.SyncSelectedItems(itemToSelect))
                {
                    hasChanged = true;
                }
            }

            this.isInternalSelection = false;

            if (hasChanged)
            {
                // The added list contains every requested item, including ones already selected
                // and null entries.
                this.RaiseOnSelectionChanged(unselectedItems, itemsToSelect);
            }
        }

        /// <summary>
        ///     Clears the selection.
        /// </summary>
        public virtual void ClearSelection()
        {
            this.DeselectItems(this.selectedItems);
        }

        /// <summary>
        ///     Gets the bounds of the selected items.
        /// </summary>
        /// <param name="isGraphVirtualized">Signifies the type of the current graph: simple or virtualized.
        ///     When virtualized, it iterates over the items collection - the visual items could not be used.</param>
        /// <param name="actualBounds">If true orientationAngle rotation is taken into account; Otherwise false.</param>
        /// <returns>The bounds of the selected item.</returns>
        public Rect GetSelectionBounds(bool isGraphVirtualized = false, bool actualBounds = false)
        {
            return SelectedItems.GetEnclosingBounds(isGraphVirtualized, actualBounds, false);
        }

        /// <summary>
        /// Wraps at both ends and always replaces the selection. A last selected item missing from
        /// orderedItems gives index -1: forward then picks the first item and backward the last. An
        /// empty list passes null, which raises the preview but selects nothing.
        /// </summary>
        public void SelectNextItem(IList<IDiagramItem> orderedItems, bool moveBackward)
        {
            if (this.SelectedItemsCount == 0)
            {
                this.SelectItem(orderedItems.FirstOrDefault());
            }
            else
            {
                int currentIndex = orderedItems.IndexOf(this.SelectedItems.Last());

                if (moveBackward)
                {
                    if (currentIndex > 0)
                    {
                        this.SelectItem(orderedItems[currentIndex - 1]);
                    }
                    else
                    {
                        this.SelectItem(orderedItems.LastOrDefault());
                    }
                }
                else
                {
                    if (currentIndex < (orderedItems.Count - 1))
                    {
                        this.SelectItem(orderedItems[currentIndex + 1]);
                    }
                    else
                    {
                        this.SelectItem(orderedItems.FirstOrDefault());
                    }
                }
            }
        }

        /// <summary>
        /// Yields the nearest parent group first, then its ancestors outward.
        /// </summary>
        private IEnumerable<IGroup> GetParentGroups(IGroupable item)
        {
            if (item != null && item.ParentGroup != null)
            {
                yield return item.ParentGroup;

                foreach (IGroup parent in this.GetParentGroups(item.ParentGroup))
                {
                    yield return parent;
                }
            }
        }

        private void RaiseOnSelectionChanged(IList removedItems, IList addedItems)
        {
            // The local copy means an unsubscribe between the null check and the call cannot leave
            // a null handler.
            EventHandler<DiagramSelectionChangedEventArgs> handler = this.SelectionChanged;

            if (handler != null)
            {
                DiagramSelectionChangedEventArgs args = new DiagramSelectionChangedEventArgs(removedItems, addedItems);
                handler(this, args);
            }
        }

        private DiagramSelectionChangedEventArgs RaiseOnPreviewSelectionChanged(IList removedItems, IList addedItems)
        {
            EventHandler<DiagramSelectionChangedEventArgs> handler = this.PreviewSelectionChanged;
            // Created even without handlers, so the caller can always read Handled, which is then
            // false.
            DiagramSelectionChangedEventArgs args = new DiagramSelectionChangedEventArgs(removedItems, addedItems);

            if (handler != null)
            {
                handler(this, args);
            }

            return args;
        }
    }
}
