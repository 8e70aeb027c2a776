/*
 * Queries and edits group membership. The recursive helpers walk nested groups depth-first:
 * GetItemsRecursively flattens a group into distinct diagram items, and Contains, GetBounds and
 * GetSupremumGroup rely on that flattened view. Most queries are lazy LINQ sequences over
 * group.Items, so they reflect the group at the time they are enumerated.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
  public static class GroupExtensions
  {
    /// <summary>
    /// Uses the default enclosing-bounds options, so only items whose Visibility is Visible count,
    /// and nested groups add their members.
    /// </summary>
    public static Rect GetBounds(this IGroup group)
    {
      return group.GetItemsRecursively().GetEnclosingBounds();
    }

    /// <summary>
    /// A null group yields an empty sequence rather than throwing. Union removes duplicates, so an
    /// item reachable through several nested groups appears once.
    /// </summary>
    public static IEnumerable<IDiagramItem> GetItemsRecursively(this IGroup group)
    {
      if (group == null)
        return Enumerable.Empty<IDiagramItem>();
      IEnumerable<IDiagramItem> first = group.Items.OfType<IDiagramItem>();
      IEnumerable<IDiagramItem> second =
        group.Items.OfType<IGroup>().SelectMany(g => g.GetItemsRecursively());
      return first.Union(second);
    }

    /// <summary>
    /// Keeps only members whose ParentGroup is null.
    /// </summary>
    public static IEnumerable<IGroupable> GetSingleItems(this IGroup group)
    {
      return group.Items.Where(i => i.ParentGroup == null);
    }

    public static IEnumerable<IDiagramItem> GetItems(this IGroup group)
    {
      return group.Items.OfType<IDiagramItem>();
    }

    public static IEnumerable<IGroup> GetGroups(this IGroup group)
    {
      return group.Items.OfType<IGroup>();
    }

    /// <summary>
    /// Except skips items already in the group and repeated arguments, so each item is added once.
    /// Each added item also gets ParentGroup set to this group. A null group is ignored.
    /// </summary>
    public static void AddToGroup(this IGroup group, params IGroupable[] items)
    {
      if (group == null)
        return;
      foreach (IGroupable groupable in items.Except(group.Items))
      {
        group.Items.Add(groupable);
        groupable.ParentGroup = group;
      }
    }

    /// <summary>
    /// Intersect limits removal to items actually in the group, each handled once. A null group is
    /// ignored.
    /// </summary>
    public static void RemoveFromGroup(this IGroup group, params IGroupable[] items)
    {
      if (group == null)
        return;
      foreach (IGroupable groupable in items.Intersect(group.Items))
        group.Items.Remove(groupable);
    }

    /// <summary>
    /// Sets IsSelected on direct diagram items first, then recurses into each nested group.
    /// </summary>
    public static void SelectRecursivly(this IGroup group, bool isSelected)
    {
      foreach (IDiagramItem diagramItem in group.Items.OfType<IDiagramItem>())
        diagramItem.IsSelected = isSelected;
      foreach (IGroup group1 in group.Items.OfType<IGroup>())
        group1.SelectRecursivly(isSelected);
    }

    /// <summary>
    /// Gets the supremum group if the two items.
    /// </summary>
    /// <param name="item1">The first item.</param>
    /// <param name="item2">The second item.</param>
    /// <returns>Returns null if the groups are not in the same graph part or one of the items has a parent group undefined.</returns>
    public static IGroup GetSupremumGroup(
      this IGroupable item1,
      IDiagramItem item2)
    {
      if (item1.ParentGroup == null || item2.ParentGroup == null)
        return null;
      if (item1.ParentGroup == item2.ParentGroup)
        return item1.ParentGroup;
      // Walks upward from item1's parent, one ParentGroup at a time. The first group that contains
      // item2 at any depth is the answer, and running out of parents gives null.
      IGroup search = item1.ParentGroup;
      if (search.Contains(item2))
        return search;
      while (true)
      {
        IGroup parentGroup = search.ParentGroup;
        if (parentGroup == null)
          return null;
        if (parentGroup.Contains(item2))
          return parentGroup;
        search = parentGroup;
      }
    }

    /// <summary>
    /// Tests membership at any depth of nesting, not only among direct members.
    /// </summary>
    public static bool Contains(this IGroup group, IDiagramItem item)
    {
      return group.GetItemsRecursively().Contains(item);
    }
  }
}
