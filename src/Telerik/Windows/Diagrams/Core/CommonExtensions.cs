/*
 * Extension helpers for the diagram code that fill, trim and copy lists, change property values
 * only when needed, and compute the bounds of diagram items. The per-item bounds helpers choose a
 * rectangle by item kind: shape, connection or other. The enclosing-bounds helpers filter items
 * through IsVisible, take one of those rectangles for each, and join the results with Union. Graph
 * and group helpers build on these enclosing-bounds methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Diagrams;

namespace Telerik.Windows.Diagrams.Core
{
  public static class CommonExtensions
  {
    /// <summary>
    /// Adds every element of newItems in order. A List&lt;T&gt; target uses its own AddRange, and
    /// any other collection gets one Add call per item. newItems is checked before collection, so
    /// when both are null the exception names newItems.
    /// </summary>
    public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> newItems)
    {
      if (newItems == null)
        throw new ArgumentNullException(nameof(newItems), Format.ExtensionUsed("AddRange"));
      if (collection == null)
        throw new ArgumentNullException(nameof(collection), Format.ExtensionUsed("AddRange"));
      List<T> list = collection as List<T>;
      if (list == null)
      {
        foreach (T newItem in newItems)
          collection.Add(newItem);
      }
      else
        list.AddRange(newItems);
    }

    /// <summary>
    /// Runs action on each element right away, unlike a lazy query. Both arguments are checked
    /// before any element is touched.
    /// </summary>
    public static void ForEach<T>(this IEnumerable<T> collection, Action<T> action)
    {
      if (collection == null)
        throw new ArgumentNullException(nameof(collection), Format.ExtensionUsed("ForEach"));
      if (action == null)
        throw new ArgumentNullException(nameof(action),
          string.Format("{0}{1}{2}", Format.NullFor("Action"),
            Environment.NewLine, Format.ExtensionUsed("ForEach")));
      foreach (T obj in collection)
        action(obj);
    }

    /// <summary>
    /// Compares the current value with object.Equals, so two nulls count as equal and boxed values
    /// compare by value. Returns true only when SetValue was called, so a caller can tell whether
    /// anything changed.
    /// </summary>
    public static bool SetIfDifferent(this RadObject dependencyObject, RadProperty dependencyProperty, object value)
    {
      if (dependencyObject == null)
        throw new ArgumentNullException("dependencyObject ExtensionUsedOnNull");
      if (dependencyProperty == null)
        throw new ArgumentNullException("dependencyProperty  NullParameterUsed");
      if (Equals(dependencyObject.GetValue(dependencyProperty), value))
        return false;
      dependencyObject.SetValue(dependencyProperty, value);
      return true;
    }

    /// <summary>
    /// An empty list is left alone rather than making RemoveAt fail with index -1.
    /// </summary>
    public static void RemoveLast<T>(this IList<T> list)
    {
      if (list == null)
        throw new ArgumentNullException("list ExtensionUsedOnNull");
      if (!list.Any())
        return;
      list.RemoveAt(list.Count - 1);
    }

    /// <summary>
    /// Only grows the list. For example, a list of 1 with count 3 calls factory twice and appends
    /// the two results, then returns true. A list already at or above count is unchanged and
    /// returns false.
    /// </summary>
    public static bool EnsureListCountAtLeast<T>(this IList<T> list, int count, Func<T> factory)
    {
      if (list == null)
        throw new ArgumentNullException("list ExtensionUsedOnNull");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count PositiveInegerExpected");
      if (factory == null)
        throw new ArgumentNullException("factory NullParameterUsed");
      if (list.Count >= count)
        return false;
      for (int index = list.Count; index < count; ++index)
        list.Add(factory());
      return true;
    }

    /// <summary>
    /// Makes the list exactly count long. It grows through EnsureListCountAtLeast, or trims from
    /// the end, and returns true if either happened.
    /// </summary>
    public static bool EnsureListCount<T>(this IList<T> list, int count, Func<T> factory)
    {
      if (list == null)
        throw new ArgumentNullException("list ExtensionUsedOnNull");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count PositiveInegerExpected");
      if (factory == null)
        throw new ArgumentNullException("factory NullParameterUsed");
      // False here means the list already had at least count items, so it is either exactly right
      // or too long.
      if (!list.EnsureListCountAtLeast(count, factory))
      {
        // Since Count is at least count at this point, this test is true only when the two are
        // equal.
        if (list.Count <= count)
          return false;
        // List<T> drops the whole tail in one RemoveRange call. Other lists remove from the last
        // index downward, so the indices still to be removed stay valid.
        List<T> concreteList = list as List<T>;
        if (concreteList == null)
        {
          for (int index = list.Count - 1; index >= count; --index)
            list.RemoveAt(index);
        }
        else
          concreteList.RemoveRange(count, list.Count - count);
        return true;
      }
      // Reached only when EnsureListCountAtLeast appended items.
      return true;
    }

    /// <summary>
    /// Returns false and does nothing while the property still has its default-value source.
    /// Otherwise it resets the value and returns true.
    /// </summary>
    public static bool ClearIfSet(
      this RadObject dependencyObject,
      RadProperty dependencyProperty)
    {
      if (dependencyObject == null)
        throw new ArgumentNullException("dependencyObject ExtensionUsedOnNull");
      if (dependencyProperty == null)
        throw new ArgumentNullException("dependencyProperty NullParameterUsed");
      if (dependencyObject.GetValueSource(dependencyProperty) == ValueSource.DefaultValue)
        return false;
      dependencyObject.ResetValue(dependencyProperty);
      return true;
    }

    /// <summary>
    /// Returns a new List&lt;double&gt; holding the same values in order. Later changes to either
    /// sequence do not affect the other.
    /// </summary>
    public static List<double> Clone(this IEnumerable<double> doubles)
    {
      if (doubles == null)
        throw new ArgumentNullException("doubles ExtensionUsedOnNull");
      List<double> doubleList = new List<double>();
      doubles.ToList().ForEach(new Action<double>(doubleList.Add));
      return doubleList;
    }

    /// <summary>
    /// A DoubleCollection enumerates floats, so each element is copied through an
    /// Action&lt;float&gt; into a new collection.
    /// </summary>
    public static DoubleCollection Clone(this DoubleCollection doubles)
    {
      if (doubles == null)
        throw new ArgumentNullException("doubles ExtensionUsedOnNull");
      DoubleCollection doubleCollection = new DoubleCollection();
      doubles.ToList().ForEach(new Action<float>(doubleCollection.Add));
      return doubleCollection;
    }

    /// <summary>
    /// Makes a shallow copy: the new list holds the same element references, and the source is
    /// enumerated once.
    /// </summary>
    public static IList<T> Clone<T>(this IEnumerable<T> list)
    {
      if (list == null)
        throw new ArgumentNullException("list ExtensionUsedOnNull");
      List<T> objList = new List<T>();
      foreach (T obj in list)
        objList.Add(obj);
      return objList;
    }

    /// <summary>
    /// A connection with isShapeActualBounds false gets its Position as the corner and the size of
    /// BoundsWithoutTransform. For example, Position (10,20) with a 50x30 size gives
    /// Rect(10,20,50,30). Otherwise a shape with the flag set returns ActualBounds, and every other
    /// case returns item.Bounds.
    /// </summary>
    public static Rect GetActualBounds(this IDiagramItem item, bool isShapeActualBounds = true)
    {
      IShape shape = item as IShape;
      RadDiagramConnection connection = item as RadDiagramConnection;
      if (connection != null && !isShapeActualBounds)
      {
        Point position = connection.Position;
        Rect withoutTransform = connection.BoundsWithoutTransform;
        return new Rect(position.X, position.Y, withoutTransform.Width, withoutTransform.Height);
      }
      return shape != null && isShapeActualBounds ? shape.ActualBounds : item.Bounds;
    }

    /// <summary>
    /// Shapes give Bounds and connections give BoundsWithoutTransform. Any other item gives
    /// Rect.Empty.
    /// </summary>
    public static Rect GetActualBoundsWithoutTransform(this IDiagramItem item)
    {
      IShape shape = item as IShape;
      if (shape != null)
        return shape.Bounds;
      RadDiagramConnection connection = item as RadDiagramConnection;
      return connection != null ? connection.BoundsWithoutTransform : Rect.Empty;
    }

    /// <summary>
    /// Shapes rotate their Bounds by RotationAngle around RenderTransformOrigin. Items that are not
    /// shapes keep their plain Bounds.
    /// </summary>
    public static Rect GetActualBoundsWithRotationTransform(this IDiagramItem item)
    {
      IShape shape = item as IShape;
      return shape != null
        ? RectExtensions.RotateRect(item.Bounds, shape.RenderTransformOrigin, shape.RotationAngle)
        : item.Bounds;
    }

    /// <summary>
    /// Starts from Rect.Empty and unions the untransformed rectangle of each visible item. A
    /// rectangle at the origin with zero width and height is skipped, so it does not pull the union
    /// toward (0,0).
    /// </summary>
    public static Rect GetEnclosingBoundsWithoutTransform(
      this IEnumerable<IDiagramItem> items,
      bool isGraphVirtualized = false,
      bool isShapeActualBounds = true,
      bool useControlBoundingRectangle = false)
    {
      Rect rect = Rect.Empty;
      foreach (IDiagramItem diagramItem in items.Where(s => s.IsVisible(isGraphVirtualized)))
      {
        Rect actualBoundsWithoutTransform = diagramItem.GetActualBoundsWithoutTransform();
        if (actualBoundsWithoutTransform.X != 0.0 || actualBoundsWithoutTransform.Y != 0.0 ||
            (actualBoundsWithoutTransform.Width != 0.0 || actualBoundsWithoutTransform.Height != 0.0))
          rect.Union(actualBoundsWithoutTransform);
      }
      return rect;
    }

    /// <summary>
    /// Each visible item contributes either its control bounding rectangle or
    /// GetActualBounds(isShapeActualBounds). With useControlBoundingRectangle set, every visible
    /// item must be a RadElement, or the cast throws InvalidCastException.
    /// </summary>
    public static Rect GetEnclosingBounds(
      this IEnumerable<IDiagramItem> items,
      bool isGraphVirtualized = false,
      bool isShapeActualBounds = true,
      bool useControlBoundingRectangle = false)
    {
      Rect rect = Rect.Empty;
      foreach (IDiagramItem diagramItem in items.Where(s => s.IsVisible(isGraphVirtualized)))
      {
        Rect itemBounds = useControlBoundingRectangle ? new Rect(((RadElement)diagramItem).ControlBoundingRectangle) : diagramItem.GetActualBounds(isShapeActualBounds);
        // Same zero-rectangle skip as above.
        if (itemBounds.X != 0.0 || itemBounds.Y != 0.0 || (itemBounds.Width != 0.0 || itemBounds.Height != 0.0))
          rect.Union(itemBounds);
      }
      return rect;
    }

    /// <summary>
    /// Unlike the other enclosing-bounds methods, this one does not filter by visibility. Every
    /// item's rotated bounds count except an all-zero rectangle.
    /// </summary>
    public static Rect GetEnclosingBoundsRotated(this IEnumerable<IDiagramItem> items)
    {
      Rect rect = Rect.Empty;
      foreach (IDiagramItem diagramItem in items)
      {
        Rect boundsWithRotationTransform = diagramItem.GetActualBoundsWithRotationTransform();
        if (boundsWithRotationTransform.X != 0.0 || boundsWithRotationTransform.Y != 0.0 ||
            (boundsWithRotationTransform.Width != 0.0 || boundsWithRotationTransform.Height != 0.0))
          rect.Union(boundsWithRotationTransform);
      }
      return rect;
    }

    /// <summary>
    /// True for any value source other than the default, not just a locally set value.
    /// </summary>
    public static bool IsLocalValueSet(this RadObject dependencyObject, RadProperty property)
    {
      return dependencyObject.GetValueSource(property) != ValueSource.DefaultValue;
    }

    /// <summary>
    /// A graph that is not virtualized tests the item's Visibility, while a virtualized graph tests
    /// its VirtualizationState. Only the virtualized test lets Hidden-like states through, since it
    /// excludes Collapsed alone.
    /// </summary>
    internal static bool IsVisible(this IDiagramItem item, bool isGraphVirtualized)
    {
      return !isGraphVirtualized
        ? item.Visibility == ElementVisibility.Visible
        : item.VirtualizationState != ItemVisibility.Collapsed;
    }
  }
}
