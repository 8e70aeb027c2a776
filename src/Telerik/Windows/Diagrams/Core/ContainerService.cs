/*
 * Keeps container shapes sized around their children and records those changes as undoable steps
 * in a composite command. OnContainerDrop queues the adding of the dropped items and a relayout,
 * then queues a relayout for each ancestor container. During a drag, OnChildrenBoundsChange and
 * OnChildBoundsChange resize each unselected parent container and its unselected ancestors from
 * their children's bounds. The start and current bounds are tracked in two static dictionaries
 * that every caller shares. CompleteManipulation turns the recorded start bounds into undoable
 * resize commands and empties that map.
 */
using System;

namespace Telerik.Windows.Diagrams.Core
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Input;

	public static class ContainerService
	{
		/// <summary>
		/// Holds each container's content bounds from before the current manipulation first touched
		/// it. OnChildBoundsChange fills it, and only CompleteManipulation empties it, so these
		/// values are the undo targets.
		/// </summary>
		private static readonly Dictionary<IContainerShape, Rect> containerToStartBoundsMap = new Dictionary<IContainerShape, Rect>();
		/// <summary>
		/// Cleared at the start of each OnChildrenBoundsChange call. Within one call, a container
		/// reached from several child groups or nested containers builds on the bounds already
		/// assigned to it. Across calls, each update starts again from the start bounds.
		/// </summary>
		private static readonly Dictionary<IContainerShape, Rect> containerToCurrentBoundsMap = new Dictionary<IContainerShape, Rect>();

		public static void OnContainerDrop(IContainerShape containerShape, IEnumerable<object> droppedItems, CompositeAsyncStateCommand currentCommand)
		{
			// Snapshot of the items already present, taken before the commands run. Except below
			// then adds or removes only newly dropped items, so undo leaves the earlier items in
			// place.
			var items = containerShape.Items.ToList();
			// Captured now, so undoing the resize step restores the content bounds from before
			// this drop.
			var currentBounds = containerShape.ContentBounds;
			Action<object> executeAction;
			Action<object> undoAction;
			if (droppedItems != null)
			{
				executeAction = o => containerShape.AddItems(droppedItems.Except(items));
				undoAction = o => containerShape.RemoveItems(droppedItems.Except(items));
			}
			else
			{
				// With no dropped items, as in the recursive call for an ancestor, both execute
				// and undo only relayout the container.
				executeAction = o => UpdateContainerLayout(containerShape);
				undoAction = o => UpdateContainerLayout(containerShape);
			}

			var dropIntoContainer = new AsyncStateCommand(
				"Drop Into Container",
				executeAction,
				undoAction);
			currentCommand.AddCommand(dropIntoContainer);

			currentCommand.AddCommand(new UndoableDelegateCommand(
				"Resize Item",
				o => UpdateContainerLayout(containerShape),
				o => containerShape.ContentBounds = currentBounds
			));

			if (containerShape.ParentContainer != null)
			{
				// Walks up to the root and queues a relayout and resize step for each ancestor,
				// innermost first.
				OnContainerDrop(containerShape.ParentContainer, null, currentCommand);
			}
		}

		/// <summary>
		/// Follows ParentContainer links upward. Because the parent is added before the null check,
		/// a shape in A inside B yields A, B and then the null parent of B.
		/// </summary>
		public static IEnumerable<object> GetParentContainersRecursively(IContainerChild shape)
		{
			var containers = new List<object>();
			containers.Add(shape.ParentContainer);
			var result = (IEnumerable<object>)containers;
			if (shape.ParentContainer != null)
			{
				result = result.Union(GetParentContainersRecursively(shape.ParentContainer));
			}

			return result;
		}

		/// <summary>
		/// Gathers the container's Items plus the Items of every nested container found among its
		/// ChildrenItems, at any depth. Union drops duplicates.
		/// </summary>
		public static IEnumerable<object> GetContainerChildrenRecursively(IContainerShape containerShape)
		{
			var result = containerShape.Items.Cast<object>().ToList().AsEnumerable();
			if (containerShape != null)
			{
				result = result.Union(containerShape.ChildrenItems.OfType<IContainerShape>().SelectMany(c => GetContainerChildrenRecursively(c)));
			}

			return result;
		}

		public static void DetachItemsFromContainer(IContainerShape container, IEnumerable<object> items, CompositeAsyncStateCommand currentCommand)
		{
			var removeFromContainer = new AsyncStateCommand(
				"Remove Item From Container",
				o => container.RemoveItems(items),
				o => container.AddItems(items));
			currentCommand.AddCommand(removeFromContainer);
		}

		/// <summary>
		/// Shapes are always included. A connection is included only when it is attached at neither
		/// end or has at least one connection point.
		/// </summary>
		public static IEnumerable<IDiagramItem> GetFloatingChildren(this IContainerShape container)
		{
			var shapes = container.ChildrenItems.OfType<IShape>().Cast<IDiagramItem>();
			var connections = container.ChildrenItems.OfType<IConnection>().Where(c => (c.Source == null && c.Target == null) || c.ConnectionPoints.Any()).Cast<IDiagramItem>();
			return shapes.Union(connections);
		}

		public static Rect GetChildrenBounds(this IContainerShape container)
		{
			return container.GetFloatingChildren().GetEnclosingBounds();
		}

		public static Rect GetChildrenBoundsRotated(this IContainerShape container)
		{
			return container.GetFloatingChildren().GetEnclosingBoundsRotated();
		}

		/// <summary>
		/// A relayout is triggered by sending the container an empty drop event.
		/// </summary>
		public static void UpdateContainerLayout(IDragDropAware container)
		{
			container.OnDrop(new DragItemsEventArgs());
		}

		public static void OnChildrenBoundsChange(IEnumerable<IDiagramItem> selectedItems)
		{
			containerToCurrentBoundsMap.Clear();
			// Grouping by parent gives each container one combined child bounds. Items with no
			// parent and groups whose container is itself selected are skipped.
			var allParentContainers = selectedItems.GroupBy(i => i.ParentContainer);
			foreach (var childrenGroup in allParentContainers)
			{
				if (childrenGroup.Key != null && !childrenGroup.Key.IsSelected)
				{
					var enclosingBounds = Rect.Empty;
					// The lambda captures the local Rect variable, so each Union call updates
					// enclosingBounds itself, starting from Rect.Empty.
					childrenGroup.ForEach(i => enclosingBounds.Union(i.GetActualBoundsWithRotationTransform()));
					OnChildBoundsChange(childrenGroup.Key, enclosingBounds);
				}
			}
		}

		public static void OnChildBoundsChange(IContainerShape parentContainer, Rect newChildrenBounds)
		{
			// Only the first call for a container in a manipulation records its start bounds, so
			// later calls cannot overwrite the undo target.
			if (!containerToStartBoundsMap.ContainsKey(parentContainer))
			{
				containerToStartBoundsMap.Add(parentContainer, parentContainer.ContentBounds);
			}

			var previousBounds = !containerToCurrentBoundsMap.ContainsKey(parentContainer) ?
				containerToStartBoundsMap[parentContainer] :
				containerToCurrentBoundsMap[parentContainer];
			var union = Utils.Union(newChildrenBounds, previousBounds);
			parentContainer.ContentBounds = union;
			containerToCurrentBoundsMap[parentContainer] = union;
			if (parentContainer.ParentContainer != null && !parentContainer.ParentContainer.IsSelected)
			{
				// Passes the new bounds upward so each unselected ancestor also encloses this
				// container. The chain stops at the root or at a selected ancestor.
				OnChildBoundsChange(parentContainer.ParentContainer, union);
			}
		}

		public static void CompleteManipulation(CompositeAsyncStateCommand compositeCommand)
		{
			var commands = new List<ICommand>();
			if (containerToStartBoundsMap.Count > 0)
			{
				foreach (var item in containerToStartBoundsMap)
				{
					// Captured before the lambdas are built, so redo reapplies the bounds the
					// manipulation reached and undo restores the start bounds. Each foreach
					// iteration has its own item variable, so each lambda keeps its own container.
					var currentBounds = item.Key.ContentBounds;
					var oldBounds = item.Value;
					commands.Add(new AsyncStateCommand(
						"Resize Item",
						o => item.Key.ContentBounds = currentBounds,
						o => item.Key.ContentBounds = oldBounds));
				}
			}

			commands.ForEach(c => compositeCommand.AddCommand(c));
			// Clearing lets the next manipulation record fresh start bounds. The current-bounds
			// map is cleared by OnChildrenBoundsChange instead.
			containerToStartBoundsMap.Clear();
		}

		public static IEnumerable<IDiagramItem> GetRootItems(IEnumerable<IDiagramItem> items)
		{
			var containers = items.OfType<IContainerShape>();
			// An item is left out only if one of the containers in the same list has it among its
			// ChildrenItems. A child whose container is not in the list stays a root.
			var itemsHavingParentInList = items.Where(i => containers.Any(c => c.ChildrenItems.Contains(i)));
			return items.Except(itemsHavingParentInList);
		}
	}
}
