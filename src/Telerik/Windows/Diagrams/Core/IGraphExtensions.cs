/*
 * Connection and bounds queries over a graph's Shapes and Connections. The bounds methods pass
 * each set to the enclosing-bounds helpers and join the two rectangles with Utils.Union. The
 * connection queries filter graph.Connections by Source and Target lazily, so their results follow
 * the graph at the time they are enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Diagrams;

namespace Telerik.Windows.Diagrams.Core
{
  public static class IGraphExtensions
  {
    /// <summary>
    /// Uses the default non-virtualized visibility test, so only items whose Visibility is Visible
    /// count here, whatever the graph's virtualization.
    /// </summary>
    public static Rect CalculateEnclosingBoundsWithoutTransform(this IGraph graph)
    {
      Rect shapesBounds = graph.Shapes.GetEnclosingBoundsWithoutTransform();
      Rect connectionsBounds = graph.Connections.GetEnclosingBoundsWithoutTransform();
      return Utils.Union(shapesBounds, connectionsBounds);
    }

    /// <summary>
    /// The graph's IsVirtualizing value selects the visibility test. A set that is switched off
    /// stays Rect.Empty before the final union.
    /// </summary>
    public static Rect CalculateEnclosingBounds(
      this IGraph graph,
      bool includeShapes = true,
      bool includeConnections = true,
      bool useControlBoundingRectangle = false)
    {
      Rect shapesBounds = Rect.Empty;
      Rect connectionsBounds = Rect.Empty;
      bool isGraphVirtualized = graph.IsVirtualizing;
      if (includeShapes)
        shapesBounds = graph.Shapes.GetEnclosingBounds(isGraphVirtualized, useControlBoundingRectangle: useControlBoundingRectangle);
      if (includeConnections)
        connectionsBounds = graph.Connections.GetEnclosingBounds(isGraphVirtualized, true, useControlBoundingRectangle);
      return Utils.Union(shapesBounds, connectionsBounds);
    }

    public static IEnumerable<IDiagramItem> DiagramItems(this IGraph graph)
    {
      // Union removes any item that appears in both sets.
      return graph.Shapes.OfType<IDiagramItem>().Union(graph.Connections.OfType<IDiagramItem>());
    }

    public static IEnumerable<IConnection> GetConnectionsInSubGraph(
      this IGraph graph,
      IEnumerable<IShape> shapes)
    {
      // Collects connections with both ends in the given shapes: outgoing connections of each
      // shape whose Target is also in the set. shapes is enumerated again for each candidate
      // connection, so it should be a stable, cheap sequence.
      return shapes.SelectMany(s => GetOutgoingConnectionsForShape(graph, s)).Where(c => shapes.Contains(c.Target));
    }

    /// <summary>
    /// Gets the connections attached to a shape (both incoming and outgoing).
    /// </summary>
    /// <param name="graph">The graph, in which search will not include the connections owned by the shapes, that are no longer in the graph, but are in the graph part responsible for serialization.</param>
    /// <param name="shape">The shape.</param>
    public static IEnumerable<IConnection> GetConnectionsForShape(
      this IGraph graph,
      IShape shape)
    {
      return graph.Connections.Where(x => x.Target == shape || x.Source == shape);
    }

    /// <summary>
    /// For a container shape, also gathers the connections of every child shape at any depth. Union
    /// keeps each connection once, even when it links two children of the same container.
    /// </summary>
    public static IEnumerable<IConnection> GetConnectionsForShapeRecursively(
      this IGraph graph,
      IShape shape)
    {
      IContainerShape containerShape = shape as IContainerShape;
      IEnumerable<IConnection> connectionsForShape = graph.GetConnectionsForShape(shape);
      return containerShape != null
        ? connectionsForShape.Union(containerShape.ChildrenItems.OfType<IShape>()
          .SelectMany(s => GetConnectionsForShapeRecursively(graph, s)))
        : connectionsForShape;
    }

    public static IEnumerable<IConnection> GetIncomingConnectionsForShape(
      this IGraph graph,
      IShape shape)
    {
      return graph.Connections.Where(x => x.Target == shape);
    }

    public static IEnumerable<IConnection> GetOutgoingConnectionsForShape(
      this IGraph graph,
      IShape shape)
    {
      return graph.Connections.Where(x => x.Source == shape);
    }
  }
}
