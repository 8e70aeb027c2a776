// Part of the stand-in for the UI library's diagram: helpers on connections: all their points, setting their points and ends, and the connectors near the mouse.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public static class ConnectionUtilities
    {
        /// <summary>
        /// The start point, the connection points and the end point, in order.
        /// </summary>
        public static List<Point> AllPoints(this IConnection connection)
        {
            var points = new List<Point> { connection.StartPoint };
            points.AddRange(connection.ConnectionPoints);
            points.Add(connection.EndPoint);
            return points;
        }

        public static void SetConnectionPoints(this IConnection connection, IEnumerable<Point> points)
        {
            List<Point> newPoints = points == null ? new List<Point>() : points.ToList();
            connection.ConnectionPoints.Clear();
            foreach (Point point in newPoints)
            {
                connection.ConnectionPoints.Add(point);
            }
        }

        public static void SetConnectionEndPoints(this IConnection connection, Tuple<Point, Point> endPoints)
        {
            connection.StartPoint = endPoints.Item1;
            connection.EndPoint = endPoints.Item2;
        }

        /// <summary>
        /// Turns on the connector nearest the point among the shapes within the activation radius, and turns off the others.
        /// </summary>
        public static void ActivateNearestConnector(IGraphInternal graph, IConnector currentConnector, ConnectionType connectionType, Point point)
        {
            IConnector nearest = null;
            double best = DiagramConstants.ConnectorActivationRadius;
            foreach (IShape shape in graph.Shapes.Where(s => s.IsConnectorsManipulationEnabled && s.ActualBounds.InflateRect(best).Contains(point)))
            {
                foreach (IConnector connector in shape.Connectors)
                {
                    double distance = Utils.Delta(connector.AbsolutePosition, point).Length;
                    if (distance <= best)
                    {
                        best = distance;
                        nearest = connector;
                    }
                }
            }

            if (nearest == null)
            {
                DeactivateConnectors(graph);
            }
            else if (!nearest.IsActive)
            {
                nearest.IsActive = true;
            }
        }

        public static void DeactivateConnectors(IGraphInternal graph)
        {
            foreach (IConnector connector in graph.Shapes.SelectMany(s => s.Connectors).Where(c => c.IsActive).ToList())
            {
                connector.IsActive = false;
            }
        }

        /// <summary>
        /// A connection may end on a shape other than its source, or on its source through another connector.
        /// </summary>
        public static bool IsTargetShapeValid(IConnector targetConnector, IShape source, ConnectionType connectionType)
        {
            return targetConnector == null || targetConnector.Shape != source || targetConnector.Name != "Auto";
        }
    }
}
