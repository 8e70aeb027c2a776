namespace Telerik.Windows.Diagrams.Core
{
  using System.Collections;
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.Linq;
  using System.Windows;

  /// <summary>
  /// Updates the state of the visual items, depending on whether they are visible in the viewport.
  /// </summary>
  public class VirtualizationService : GraphServiceBase, IVirtualizationService
  {
    /// <summary>
    /// Initializes a new instance of the VirtualizationService class.
    /// </summary>
    /// <param name="graph">The instance of the associated graph.</param>
    public VirtualizationService(IGraphInternal graph)
      : base(graph)
    {
    }

    /// <summary>
    /// Gets or sets a value indicating whether the service operates.
    /// </summary>
    public bool IsBlocked { get; set; }

    /// <summary>
    /// Unvirtualizes all the items in the visual layer.
    /// </summary>
    public void ForceRealization()
    {
      // Every public entry does nothing while blocked or when the graph is not virtualizing.
      if (this.IsBlocked)
      {
        return;
      }
      if (!this.Graph.IsVirtualizing)
      {
        return;
      }
      // The items are materialised once before any state is changed.
      var items = this.Graph.DiagramItems().ToList();

      foreach (var item in items)
      {
        RealizeItem(item);
      }
    }

    /// <summary>
    /// Updates the visual state of all items in the specified enclosing bounds.
    /// </summary>
    /// <param name="enclosingBounds">The bounds in which to search for items.</param>
    public virtual void Realize(Rect enclosingBounds)
    {
      if (this.IsBlocked)
      {
        return;
      }
      if (!this.Graph.IsVirtualizing)
      {
        return;
      }
      UpdateVirtualization(this.Graph.DiagramItems(), enclosingBounds);
    }

    /// <summary>
    /// Updates the visual state of the specified items, if they are contained in the viewport.
    /// </summary>
    /// <param name="items">The items to update the visual state of.</param>
    public virtual void Virtualize(IEnumerable<IDiagramItem> items)
    {
      if (this.IsBlocked)
      {
        return;
      }
      if (!this.Graph.IsVirtualizing)
      {
        return;
      }
      var viewport = this.Graph.Viewport;
      UpdateVirtualization(items, viewport);
    }

    /// <summary>
    /// Updates the visual state of all items in the diagram visual layer.
    /// </summary>
    public void Virtualize()
    {
      if (this.IsBlocked)
      {
        return;
      }
      if (!this.Graph.IsVirtualizing)
      {
        return;
      }
      var viewport = this.Graph.Viewport;
      UpdateVirtualization(this.Graph.DiagramItems(), viewport);
    }

    /// <summary>
    /// Updates the visual state of newly added items.
    /// </summary>
    /// <param name="e">The event arguments describing the changes.</param>
    public void NotifyItemsChanged(NotifyCollectionChangedEventArgs e)
    {
      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          // Only additions are evaluated, and entries that are not IDiagramItem are skipped. Other
          // actions leave item states as they are.
          this.Virtualize(e.NewItems.OfType<IDiagramItem>());
          break;
        case NotifyCollectionChangedAction.Remove:
        case NotifyCollectionChangedAction.Replace:
        case NotifyCollectionChangedAction.Move:
        case NotifyCollectionChangedAction.Reset:
          break;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the specified item is visible in the viewport.
    /// </summary>
    /// <param name="item">The item to examine.</param>
    /// <returns>True, if the item is visible in the diagram viewport; otherwise, false.</returns>
    public bool IsInViewport(IDiagramItem item)
    {
      return IsInViewport(item, this.Graph.Viewport);
    }

    private static void UpdateVirtualization(IEnumerable<IDiagramItem> items, Rect viewport)
    {
      // The list is copied first so state changes do not affect this enumeration.
      foreach (var item in items.ToList())
      {
        if (IsInViewport(item, viewport))
        {
          RealizeItem(item);
        }
        else
        {
          VirtualizeItem(item);
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether the specified item is visible in the viewport.
    /// </summary>
    /// <param name="item">The item to examine.</param>
    /// <param name="viewport">The viewport.</param>
    /// <returns>True, if the item is visible in the diagram viewport; otherwise, false.</returns>
    private static bool IsInViewport(IDiagramItem item, Rect viewport)
    {
      // Rect.IntersectsWith counts touching edges as overlap and is false for an Empty viewport,
      // which virtualizes every visible item.
      return viewport.IntersectsWith(item.GetActualBounds(true));
    }

    private static void VirtualizeItem(IDiagramItem item)
    {
      // Only Visible items with positive width and height are hidden. Zero-size items and items in
      // other states stay as they are.
      if (item.VirtualizationState == ItemVisibility.Visible)
      {
        Rect size = item.Bounds;
        if (size.Width > 0 && size.Height > 0)
        {
          item.VirtualizationState = ItemVisibility.Virtualized;
        }
      }
    }

    private static void RealizeItem(IDiagramItem item)
    {
      // Only Virtualized items become Visible. Other states are left unchanged.
      if (item.VirtualizationState != ItemVisibility.Virtualized)
      {
        return;
      }

      item.VirtualizationState = ItemVisibility.Visible;
    }
  }
}
