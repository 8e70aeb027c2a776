/*
 * Builds a graph of Node and Edge objects from a diagram's shapes and connections, and keeps maps
 * from each node back to the shapes it stands for and from each edge back to the connections it
 * merges. Convert resets all state, creates nodes from shapes, then creates edges from
 * connections, looking up each endpoint's node through the shape map, so shapes must be processed
 * first. By default each top-level container becomes one virtual node covering every shape nested
 * inside it, and connections that resolve to the same node pair share one edge. With
 * ignoreContainers, containers are left out and each contained shape gets its own node. Several
 * kinds of skipped items are recorded in IgnoredShapes and IgnoredConnections.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public sealed class DiagramToGraphAdapter<TNodeData, TLinkData>
    where TNodeData : new()
    where TLinkData : new()
    {
        /// <summary>
        /// Maps an edge to every connection it represents; several connections land in one list
        /// when their endpoints resolve to the same pair of nodes.
        /// </summary>
        private readonly Dictionary<Edge<TNodeData, TLinkData>, List<IConnection>> edgeMap;

        private readonly List<Edge<TNodeData, TLinkData>> edges;

        /// <summary>
        /// Maps a node to its shapes: a single shape, or, for a container node, the container plus
        /// every shape nested in it at any depth.
        /// </summary>
        private readonly Dictionary<Node<TNodeData, TLinkData>, List<IShape>> nodeMap;

        /// <summary>
        /// Working lists filled during conversion and copied into the public Nodes and Links at the
        /// end of Convert.
        /// </summary>
        private readonly List<Node<TNodeData, TLinkData>> nodes;

        public DiagramToGraphAdapter()
        {
            this.nodeMap = new Dictionary<Node<TNodeData, TLinkData>, List<IShape>>();
            this.nodes = new List<Node<TNodeData, TLinkData>>();
            this.edges = new List<Edge<TNodeData, TLinkData>>();
            this.edgeMap = new Dictionary<Edge<TNodeData, TLinkData>, List<IConnection>>();
            this.Nodes = new List<Node<TNodeData, TLinkData>>();
            this.Links = new List<Edge<TNodeData, TLinkData>>();
            this.IgnoredConnections = new List<IConnection>();
            this.IgnoredShapes = new List<IShape>();
        }

        public DiagramToGraphAdapter(IGraph diagramControl, bool ignoreInvisible = true, bool ignoreContainers = false)
            : this()
        {
            this.Convert(diagramControl, ignoreInvisible, ignoreContainers);
        }

        public IList<IConnection> IgnoredConnections { get; private set; }

        public IList<IShape> IgnoredShapes { get; private set; }

        public IList<Edge<TNodeData, TLinkData>> Links { get; private set; }

        public IList<Node<TNodeData, TLinkData>> Nodes { get; private set; }

        private IGraph DiagramControl { get; set; }

        public void Convert(IGraph diagram, bool ignoreInvisible = true, bool ignoreContainers = false)
        {
            if (diagram == null)
            {
                throw new ArgumentNullException("diagram");
            }

            this.DiagramControl = diagram;

            // Clearing first lets one adapter be reused, so a second Convert call rebuilds from
            // scratch instead of appending to the previous result.
            this.Clear();
            // Shapes must be handled before connections, because connection endpoints are resolved
            // through nodeMap.
            this.RenormalizeShapes(ignoreInvisible, ignoreContainers);
            this.RenormalizeConnections(ignoreInvisible, ignoreContainers);

            this.Nodes.AddRange(this.nodes);
            this.Links.AddRange(this.edges);
        }

        /// <summary>
        /// Searches every node's shape list in turn. Unlike Map, it throws instead of returning
        /// null when no node covers the shape, for example an invisible top-level shape skipped
        /// under ignoreInvisible.
        /// </summary>
        public Node<TNodeData, TLinkData> GetNode(IShape shape)
        {
            if (shape == null)
            {
                throw new ArgumentNullException("shape");
            }

            foreach (var node in this.nodeMap.Keys.Where(n => this.nodeMap[n].Contains(shape)))
            {
                return node;
            }

            throw new InvalidOperationException("The Node was not created. This should not have happened.");
        }

        public Edge<TNodeData, TLinkData> Map(IConnection connection)
        {
            // Returns null when the connection is in no edge's list.
            return this.edgeMap.Keys.FirstOrDefault(edge => this.edgeMap[edge].Contains(connection));
        }

        public Node<TNodeData, TLinkData> Map(IShape shape)
        {
            return this.nodeMap.Keys.FirstOrDefault(edge => this.nodeMap[edge].Contains(shape));
        }

        private static Edge<TNodeData, TLinkData> GetEdge(Node<TNodeData, TLinkData> a, Node<TNodeData, TLinkData> b)
        {
            // Finds the edge whose other end, seen from a, is b. SingleOrDefault throws if a holds
            // more than one such link, which RenormalizeConnections avoids by reusing an existing
            // edge instead of adding another.
            return a.AllLinks.SingleOrDefault(e => ReferenceEquals(e.GetComplementaryNode(a), b));
        }

        private void Clear()
        {
            this.nodeMap.Clear();
            this.nodes.Clear();
            this.edges.Clear();
            this.edgeMap.Clear();
            this.Nodes.Clear();
            this.Links.Clear();
            this.IgnoredConnections.Clear();
            this.IgnoredShapes.Clear();
        }

        private void RenormalizeShapes(bool ignoreInvisible = true, bool ignoreContainers = false)
        {
            if (ignoreContainers)
            {
                foreach (var shape in this.DiagramControl.Shapes)
                {
                    // && binds tighter than ||, so containers are ignored whether or not
                    // ignoreInvisible is set, while invisible shapes are ignored only when it is.
                    if (ignoreInvisible && !this.IsVisible(shape) || shape is IContainerShape)
                    {
                        this.IgnoredShapes.Add(shape);
                    }
                    else
                    {
                        // Link direction is kept unless the diagram's IgnoreLinkDirection is set.
                        // Nested shapes get their own plain nodes in this mode, because their
                        // container is dropped.
                        var node = new Node<TNodeData, TLinkData>(shape, !this.DiagramControl.IgnoreLinkDirection) { IsVirtual = false };

                        this.nodeMap.Add(node, new List<IShape> { shape });

                        this.nodes.Add(node);
                    }
                }
            }
            else
            {
                foreach (var shape in this.DiagramControl.Shapes)
                {
                    // IsVisible also checks ancestors, so a shape inside a hidden container counts
                    // as invisible and is recorded here.
                    if (ignoreInvisible && !this.IsVisible(shape))
                    {
                        this.IgnoredShapes.Add(shape);
                        continue;
                    }

                    // Visible nested shapes get no node of their own and are not recorded as
                    // ignored; the top-level container's node covers them through VisitContainer.
                    if (shape.ParentContainer != null)
                    {
                        continue;
                    }

                    var container = shape as IContainerShape;
                    if (container != null)
                    {
                        // Virtual node for the whole container tree; includeStart is false because
                        // the container is already in the list created just above.
                        var node = new Node<TNodeData, TLinkData>(shape, !this.DiagramControl.IgnoreLinkDirection) { IsVirtual = true };

                        this.nodeMap.Add(node, new List<IShape> { shape });

                        this.VisitContainer(
                            container,
                            s => this.nodeMap[node].Add(s),
                            false);

                        this.nodes.Add(node);
                    }
                    else
                    {
                        var node = new Node<TNodeData, TLinkData>(shape, !this.DiagramControl.IgnoreLinkDirection) { IsVirtual = false };

                        this.nodeMap.Add(node, new List<IShape> { shape });

                        this.nodes.Add(node);
                    }
                }
            }
        }

        private void RenormalizeConnections(bool ignoreInvisible = true, bool ignoreContainers = false)
        {
            if (!this.DiagramControl.Connections.Any())
            {
                return;
            }

            foreach (var connection in this.DiagramControl.Connections)
            {
                if (ignoreInvisible && !this.IsVisible(connection))
                {
                    this.IgnoredConnections.Add(connection);
                    continue;
                }

                var sourceShape = connection.Source;
                var targetShape = connection.Target;

                // Connections with a missing end, or with an end listed in IgnoredShapes, are
                // dropped without being added to IgnoredConnections.
                if (sourceShape != null && targetShape != null && !this.IgnoredShapes.Contains(sourceShape) && !this.IgnoredShapes.Contains(targetShape))
                {
                    var source = this.Map(sourceShape);
                    var target = this.Map(targetShape);

                    // In this mode edges are recorded only in the adapter's own lists and maps;
                    // they are not attached to the nodes as in the other branch.
                    if (ignoreContainers)
                    {
                        if (source.IsVirtual || target.IsVirtual)
                        {
                            this.IgnoredConnections.Add(connection);
                        }
                        else
                        {
                            var edge = new Edge<TNodeData, TLinkData>(connection) { Source = source, Sink = target };

                            this.edgeMap.Add(edge, new List<IConnection> { connection });

                            this.edges.Add(edge);
                        }
                    }
                    else
                    {
                        // Both ends resolve to one node for a self-loop or for two shapes inside
                        // the same top-level container. For example, a connection between two
                        // children of container C resolves to C on both sides and is ignored.
                        if (ReferenceEquals(target, source))
                        {
                            this.IgnoredConnections.Add(connection);
                            continue;
                        }
                        

                        // Reusing an existing edge merges parallel connections. Two connections
                        // from shapes in container C to shape Z both resolve to the pair (C, Z),
                        // so the first creates the edge and the second is appended to that edge's
                        // edgeMap list.
                        Edge<TNodeData, TLinkData> currentEdge = GetEdge(source, target);
                        if (currentEdge == null)
                        {
                            // An edge touching a virtual node is built with a null connection, but
                            // edgeMap still records the original connection, so Map(connection)
                            // still finds the edge.
                            IConnection iConnection = source.IsVirtual || target.IsVirtual ? null : connection;
                            var edge = new Edge<TNodeData, TLinkData>(iConnection) { Source = source, Sink = target };

                            this.edgeMap.Add(edge, new List<IConnection> { connection });

                            this.edges.Add(edge);

                            source.AddOutgoingEdge(edge);
                            target.AddIncomingEdge(edge);
                        }
                        else
                        {
                            this.edgeMap[currentEdge].Add(connection);
                        }
                    }
                }
            }
        }

        private bool IsVisible(IDiagramItem shape)
        {
            // Walks up ParentContainer to the top-level item; any value other than Visible on the
            // item or on an ancestor makes it invisible.
            if (shape.Visibility != Telerik.WinControls.ElementVisibility.Visible)
            {
                return false;
            }

            if (shape.ParentContainer != null)
            {
                return this.IsVisible(shape.ParentContainer);
            }
            else
            {
                // Always true here, because the check above has already returned for any other
                // value.
                return shape.Visibility == Telerik.WinControls.ElementVisibility.Visible;
            }
        }

        /// <summary>
        /// True when the item is a collapsed container or sits anywhere inside one, found by
        /// walking ParentContainer upward.
        /// </summary>
        private bool IsCollapsed(IDiagramItem shape)
        {
            var container = shape as IContainerShape;
            if (container != null && container.IsCollapsed == true)
            {
                return true;
            }
            else if (shape.ParentContainer != null)
            {
                return this.IsCollapsed(shape.ParentContainer);
            }

            return false;
        }

        private void VisitContainer(IContainerShape container, Action<IShape> action, bool includeStart = true)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // A top-level call may pass false to skip the start container, but recursive calls use
            // the default true, so each nested container reaches the action before its own
            // children.
            if (includeStart)
            {
                action(container);
            }

            if (!container.ChildrenItems.Any())
            {
                return;
            }

            // OfType keeps only IShape children, so other child items are never passed to the
            // action.
            foreach (IShape s in container.ChildrenItems.OfType<IShape>())
            {
                IContainerShape child = s as IContainerShape;
                if (child != null)
                {
                    this.VisitContainer(child, action);
                }
                else
                {
                    action(s);
                }
            }
        }
    }
}
