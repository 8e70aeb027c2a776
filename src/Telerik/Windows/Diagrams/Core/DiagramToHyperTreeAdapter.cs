/*
 * Converts an IGraph diagram into Node and Edge objects for graph analysis, optionally arranged as
 * a hypertree of per-container graphs. Convert drives the work: it clears all state, builds nodes
 * from shapes in RenormalizeShapes, then builds edges from connections in RenormalizeConnections,
 * which looks up the nodes and container graphs recorded in nodeMap, shapeMap and hyperMap by the
 * shape pass. Depending on GraphAnalysisSettings, containers are dropped, merged with their
 * contents into one node, or given their own ContainerGraph under a root graph, in which case
 * edges crossing containers are lifted to their least common ancestor graph. Skipped items land in
 * IgnoredShapes and IgnoredConnections, and Map goes back from a shape or connection to its node
 * or edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// An instance keeps its diagram and settings between calls, and every Convert rebuilds all
    /// outputs from scratch.
    /// </summary>
    public sealed class DiagramToHyperTreeAdapter<TNodeData, TLinkData>
        where TNodeData : new()
        where TLinkData : new()
    {
        /// <summary>
        /// Edge to the diagram connections it stands for; parallel connections between the same
        /// pair of nodes share one edge and lengthen its list.
        /// </summary>
        readonly Dictionary<Edge<TNodeData, TLinkData>, List<IConnection>> edgeMap;
        readonly List<Edge<TNodeData, TLinkData>> edges;
        /// <summary>
        /// Node to the shapes it stands for; normally one shape, but without container layout a
        /// top-level container node also collects every shape inside it.
        /// </summary>
        readonly Dictionary<Node<TNodeData, TLinkData>, List<IShape>> nodeMap;
        readonly List<Node<TNodeData, TLinkData>> nodes;
        /// <summary>
        /// Hidden, collapsed nested shape to the nearest non-ignorable container above it, so
        /// connections ending on that shape attach to the container instead.
        /// </summary>
        readonly Dictionary<IShape, IContainerShape> shapeMap;
        /// <summary>
        /// Node to the ContainerGraph it was added to; created only in container layout mode, null
        /// otherwise.
        /// </summary>
        Dictionary<Node<TNodeData, TLinkData>, ContainerGraph<TNodeData, TLinkData>> hyperMap;
        HyperTree<TNodeData, TLinkData> hyperTree;
        GraphAnalysisSettings settings;
        /// <summary>
        /// Node of the top-level container currently being visited; set in RenormalizeShapes right
        /// before VisitContainer so that VisitingContainer can append nested shapes to it.
        /// </summary>
        Node<TNodeData, TLinkData> topLevelNode;

        public DiagramToHyperTreeAdapter()
        {
            nodeMap = new Dictionary<Node<TNodeData, TLinkData>, List<IShape>>();
            shapeMap = new Dictionary<IShape, IContainerShape>();
            nodes = new List<Node<TNodeData, TLinkData>>();
            edges = new List<Edge<TNodeData, TLinkData>>();
            edgeMap = new Dictionary<Edge<TNodeData, TLinkData>, List<IConnection>>();
            Nodes = new List<Node<TNodeData, TLinkData>>();
            Links = new List<Edge<TNodeData, TLinkData>>();
            IgnoredConnections = new List<IConnection>();
            IgnoredShapes = new List<IShape>();
            settings = new GraphAnalysisSettings();
        }

        /// <summary>
        /// A null settings argument keeps the defaults; the diagram is converted at once, so the
        /// outputs are filled when the constructor returns.
        /// </summary>
        public DiagramToHyperTreeAdapter(IGraph diagramControl,
            GraphAnalysisSettings settings = null)
            : this()
        {
            if (settings != null)
                this.settings = settings;
            Convert(diagramControl);
        }

        public HyperTree<TNodeData, TLinkData> HyperTree => hyperTree;

        public IList<IConnection> IgnoredConnections { get; private set; }

        public IList<IShape> IgnoredShapes { get; private set; }

        public IList<Edge<TNodeData, TLinkData>> Links { get; private set; }

        public IList<Node<TNodeData, TLinkData>> Nodes { get; private set; }

        /// <summary>
        /// Exposes the live dictionary, which the next Convert clears and refills.
        /// </summary>
        public Dictionary<IShape, IContainerShape> ShapeMap => shapeMap;

        IGraph DiagramControl { get; set; }

        /// <summary>
        /// The diagram and settings passed here are kept, so a later Convert() with no arguments
        /// reconverts the same diagram with the same settings.
        /// </summary>
        public void Convert(IGraph diagram = null, GraphAnalysisSettings newSettings = null)
        {
            if (DiagramControl == null)
            {
                if (diagram == null)
                    // No diagram has been set and no argument has been provided.
                    throw new InvalidOperationException("The diagram on which this adapter is based has not been set.");
                DiagramControl = diagram;
            }
            else if (diagram != null)
                // Overwrite DiagramControl only if the argument is not null.
                DiagramControl = diagram;

            if (newSettings != null)
                settings = newSettings;
            // Guards against a null settings field, so Clear and the passes below can read
            // settings without checks.
            if (settings == null)
                settings = new GraphAnalysisSettings();

            // Clear all the internal variables, even if some of them may be
            // dictating public outputs.
            Clear();

            // Create nodes from shapes.
            RenormalizeShapes();

            // Create edges from connections.
            RenormalizeConnections();

            // The AddRange methods are just to make sure they are copies, not references.
            Nodes.AddRange(nodes);
            Links.AddRange(edges);
        }

        /// <summary>
        /// Same lookup as Map(IShape), but a shape with no node is treated as an error instead of
        /// returning null.
        /// </summary>
        public Node<TNodeData, TLinkData> GetNode(IShape shape)
        {
            if (shape == null)
                throw new ArgumentNullException("shape");
            foreach (var node in nodeMap.Keys.Where(n => nodeMap[n].Contains(shape)))
                return node;
            throw new InvalidOperationException("The Node was not created. This should not have happened.");
        }

        /// <summary>
        /// Linear search over all edges; returns the edge whose connection list holds the
        /// connection, or null for ignored or skipped connections.
        /// </summary>
        public Edge<TNodeData, TLinkData> Map(IConnection connection)
        {
            return edgeMap.Keys.FirstOrDefault(edge => edgeMap[edge].Contains(connection));
        }

        /// <summary>
        /// Linear search over all nodes; returns null for shapes that were ignored or redirected
        /// through shapeMap.
        /// </summary>
        public Node<TNodeData, TLinkData> Map(IShape shape)
        {
            return nodeMap.Keys.FirstOrDefault(edge => nodeMap[edge].Contains(shape));
        }

        /// <summary>
        /// Finds an edge joining a and b in either direction, since it compares the complementary
        /// node of each of a's links; SingleOrDefault throws if more than one such edge exists.
        /// </summary>
        static Edge<TNodeData, TLinkData> GetEdge(Node<TNodeData, TLinkData> a,
            Node<TNodeData, TLinkData> b)
        {
            return a.AllLinks.SingleOrDefault(e => e.GetComplementaryNode(a) == b);
        }

        static bool IsTop(IDiagramItem item)
        {
            return item.ParentContainer == null;
        }

        /// <summary>
        /// Returns the container chain from the outermost container down to x.Container, e.g. C
        /// inside B inside A gives [A, B, C]; the root graph, whose Container is null, gives an
        /// empty list.
        /// </summary>
        static List<IContainerShape> ListToRoot(ContainerGraph<TNodeData, TLinkData> x)
        {
            var unwindedContainers = new List<IContainerShape>();
            var container = x.Container;
            if (container == null)
                return unwindedContainers;

            unwindedContainers.Add(container);
            while (container.ParentContainer != null)
            {
                container = container.ParentContainer;
                unwindedContainers.Add(container);
            }
            // The chain is built upward from x, so it is reversed to start at the top, letting
            // LeastCommonAncestor compare both chains index by index.
            unwindedContainers.Reverse();
            return unwindedContainers;
        }

        void Clear()
        {
            // The hypertree and hyperMap exist only when containers are kept and laid out; the
            // other passes test settings before touching them.
            hyperTree = settings.IgnoreContainers || !settings.LayoutContainerChildren ? null : new HyperTree<TNodeData, TLinkData>();
            hyperMap = settings.IgnoreContainers || !settings.LayoutContainerChildren ? null : new Dictionary<Node<TNodeData, TLinkData>, ContainerGraph<TNodeData, TLinkData>>();
            nodeMap.Clear();
            shapeMap.Clear();
            nodes.Clear();
            edges.Clear();
            edgeMap.Clear();
            Nodes.Clear();
            Links.Clear();
            IgnoredConnections.Clear();
            IgnoredShapes.Clear();
        }

        /// <summary>
        /// Walks upward from the shape itself: returns it if it is a non-ignorable container,
        /// otherwise tries each parent in turn, and returns null past the top-level.
        /// </summary>
        IContainerShape FirstNonIgnorableContainer(IShape shape)
        {
            if (shape is IContainerShape && !IsIgnorableItem(shape))
                return (IContainerShape) shape;
            if (shape.ParentContainer != null)
                return FirstNonIgnorableContainer(shape.ParentContainer);
            return null;
        }

        /// <summary>
        /// True when one shape is a container holding the other at any depth, e.g. a connection
        /// from a container to a shape nested two levels inside it.
        /// </summary>
        bool IsContainerConnection(IShape a, IShape b)
        {
            if (a is IContainerShape && IsDescendantOf(a as IContainerShape, b))
                return true;
            if (b is IContainerShape)
                return IsDescendantOf(b as IContainerShape, a);
            return false;
        }

        /// <summary>
        /// A container is not its own descendant; otherwise checks direct children first and then
        /// searches every child container recursively.
        /// </summary>
        bool IsDescendantOf(IContainerShape scope, IShape a)
        {
            if (scope == a)
                return false;

            if (scope.ChildrenItems.Contains(a))
                return true;

            var children = scope.ChildrenItems.OfType<IContainerShape>().ToList();
            if (children.Any())
                return children.Any(container => IsDescendantOf(container, a));
            return false;
        }

        /// <summary>
        /// With IgnoreInvisible, both visible cases return false, so an item is ignorable exactly
        /// when it or an ancestor is not visible. Without it, only collapsed nested items are
        /// ignorable; a collapsed top-level item is kept.
        /// </summary>
        bool IsIgnorableItem(IDiagramItem shape)
        {
            if (settings.IgnoreInvisible)
            {
                if (shape.IsCollapsed && IsVisible(shape))
                    return false;
                if (!shape.IsCollapsed && IsVisible(shape))
                    return false;
                return true;
            }
            if (shape.IsCollapsed)
                return !IsTop(shape);
            return false;
        }

        /// <summary>
        /// Selects collapsed nested shapes hidden by their own or an ancestor's visibility;
        /// RenormalizeShapes redirects these to a container through shapeMap.
        /// </summary>
        bool IsShapeMapped(IShape shape)
        {
            if (shape.IsCollapsed && !IsVisible(shape))
                return !IsTop(shape);
            return false;
        }

        /// <summary>
        /// An item counts as visible only if its own Visibility and that of every parent container
        /// up to the top is Visible.
        /// </summary>
        bool IsVisible(IDiagramItem shape)
        {
            if (shape.Visibility != ElementVisibility.Visible)
                return false;

            if (shape.ParentContainer != null)
                return IsVisible(shape.ParentContainer);

            return shape.Visibility == ElementVisibility.Visible;
        }

        /// <summary>
        /// Finds the deepest ContainerGraph whose container encloses both a and b, falling back to
        /// the hypertree root graph; callable only in container layout mode.
        /// </summary>
        ContainerGraph<TNodeData, TLinkData> LeastCommonAncestor(
            ContainerGraph<TNodeData, TLinkData> a,
            ContainerGraph<TNodeData, TLinkData> b)
        {
            // Validate whether the provided arguments is of a valid type.
            if (a == null)
                throw new ArgumentNullException("a");
            if (b == null)
                throw new ArgumentNullException("b");
            if (hyperTree == null)
                throw new InvalidOperationException("No hypertree available.");

            var unwindedContainerA = ListToRoot(a);
            var unwindedContainerB = ListToRoot(b);

            IContainerShape found = null;

            // Rendezvous at topmost level.
            if (!(unwindedContainerA.Any() && unwindedContainerB.Any()))
                return hyperTree.Root.Data;

            var shape1 = unwindedContainerA[0];
            var shape2 = unwindedContainerB[0];
            var i = 0;
            // Walks both chains while they agree, remembering the last shared container and
            // stopping at the shorter chain's end. Example: [X, Y] and [X, Z] give X; [X, Y] and
            // [X, Y, Z] give Y; chains that differ at index 0 leave found null.
            while (shape1 == shape2)
            {
                found = unwindedContainerA[i];
                i++;
                if (i >= unwindedContainerA.Count || i >= unwindedContainerB.Count())
                    break;
                shape1 = unwindedContainerA[i];
                shape2 = unwindedContainerB[i];
            }

            // Looks up the hypertree node built for that container; Single throws unless exactly
            // one node has it.
            if (found != null)
                return hyperTree.Nodes.Single(n => n.Data.Container == found).Data;
            return hyperTree.Root.Data;
        }

        /// <summary>
        /// Turns each diagram connection into an edge, merges it into an existing edge, or records
        /// it as ignored; needs RenormalizeShapes to have run first, since it reads nodeMap,
        /// shapeMap and hyperMap.
        /// </summary>
        void RenormalizeConnections()
        {
            if (!DiagramControl.Connections.Any())
                return;

            foreach (var conn in DiagramControl.Connections)
            {
                if (IsIgnorableItem(conn))
                {
                    IgnoredConnections.Add(conn);
                    continue;
                }

                var source = conn.Source;
                var sink = conn.Target;

                // A connection missing an end is skipped without being added to
                // IgnoredConnections.
                if (source == null || sink == null)
                    continue;

                // An ignored endpoint drops the connection unless the shape has a container to
                // stand in for it in shapeMap.
                if (IgnoredShapes.Contains(source) && !shapeMap.ContainsKey(source))
                    continue;
                if (IgnoredShapes.Contains(sink) && !shapeMap.ContainsKey(sink))
                    continue;

                if (shapeMap.ContainsKey(source))
                    source = shapeMap[source];
                if (shapeMap.ContainsKey(sink))
                    sink = shapeMap[sink];

                // After redirection both ends should have nodes; both ends also fall on one node
                // when they sit in the same collapsed container.
                var sourceNode = Map(source);
                var sinkNode = Map(sink);
                // This also catches two null nodes, since they compare equal, so that case is
                // ignored instead of throwing below.
                if (sourceNode == sinkNode)
                {
                    IgnoredConnections.Add(conn);
                    continue;
                }
                if (sourceNode == null || sinkNode == null)
                    throw new InvalidOperationException("A shape was not mapped to a node.");

                // When containers are ignored, every connection gets its own edge, with no merging
                // of parallel connections and no hypertree.
                if (settings.IgnoreContainers)
                {
                    if (sourceNode.IsVirtual || sinkNode.IsVirtual)
                    {
                        IgnoredConnections.Add(conn);
                        continue;
                    }
                    var directEdge = new Edge<TNodeData, TLinkData>(conn)
                    {
                        Source = sourceNode,
                        Sink = sinkNode
                    };
                    edgeMap.Add(directEdge, new List<IConnection> {conn});
                    edges.Add(directEdge);
                    continue;
                }

                if (settings.LayoutContainerChildren == false && sinkNode == sourceNode)
                {
                    IgnoredConnections.Add(conn);
                    continue;
                }

                // An existing edge between the two nodes, in either direction, absorbs this
                // connection at the end of the loop instead of getting a new edge.
                var edge = GetEdge(sourceNode, sinkNode);
                if (edge == null)
                {
                    if (settings.LayoutContainerChildren)
                    {
                        // A connection between a container and something inside it is not laid out
                        // as an edge.
                        if (IsContainerConnection(source, sink))
                        {
                            IgnoredConnections.Add(conn);
                            continue;
                        }

                        if (!hyperMap.ContainsKey(sourceNode) || !hyperMap.ContainsKey(sinkNode))
                            throw new InvalidOperationException("The ContainerGraph HyperNode " +
                                                                "could not be found for the specified nodes.");
                        var containerA = hyperMap[sourceNode];
                        var containerB = hyperMap[sinkNode];
                        // Both nodes live in the same container graph, so the edge belongs to that
                        // graph only.
                        if (containerB == containerA)
                        {
                            // Create edge within the control
                            var eee = new Edge<TNodeData, TLinkData>(
                                (sourceNode.IsVirtual || sinkNode.IsVirtual) ? null : conn)
                            {
                                Source = sourceNode,
                                Sink = sinkNode
                            };
                            edges.Add(eee);
                            edgeMap.Add(eee, new List<IConnection> {conn});
                            // Add link in the right container.
                            containerA.Graph.AddLink(eee);
                            continue;
                        }

                        // Ends in different containers: each end is lifted to the ancestor that is
                        // a direct child of the common container. Example: S in top-level
                        // container A and T in top-level container B lift to A and B in the root
                        // graph, whose Container is null.
                        var leastCommonAncestor = LeastCommonAncestor(containerA, containerB);
                        var osc = source;
                        while (osc.ParentContainer != leastCommonAncestor.Container)
                            osc = osc.ParentContainer;
                        var oks = sink;
                        while (oks.ParentContainer != leastCommonAncestor.Container)
                            oks = oks.ParentContainer;
                        var liftedSourceNode = Map(osc);
                        var liftedSinkNode = Map(oks);
                        if (liftedSourceNode == null || liftedSinkNode == null)
                            throw new InvalidOperationException("A shape was not mapped to a node.");
                        // The lifted nodes must have been added to the ancestor's graph by the
                        // shape pass; anything else means the container hierarchy and the
                        // hypertree disagree.
                        if (!leastCommonAncestor.Graph.Nodes.Contains(liftedSourceNode) ||
                            !leastCommonAncestor.Graph.Nodes.Contains(liftedSinkNode))
                            throw new InvalidOperationException(
                                "The aliasing leads to nodes not being part of the same graph" +
                                " and hypernode.");

                        // If an edge between the lifted nodes already exists, nothing more is
                        // recorded for this connection: it is not added to that edge's list or to
                        // IgnoredConnections.
                        var indirectEdge = GetEdge(liftedSourceNode, liftedSinkNode);
                        if (indirectEdge == null)
                        {
                            // Create edge through the control
                            var eee = new Edge<TNodeData, TLinkData>(
                                (liftedSourceNode == sourceNode && liftedSinkNode == sinkNode) ? conn : null)
                            {
                                Source = liftedSourceNode,
                                Sink = liftedSinkNode
                            };
                            edges.Add(eee);
                            edgeMap.Add(eee, new List<IConnection> {conn});
                            leastCommonAncestor.Graph.AddLink(eee);
                        }
                    }
                    else
                    {
                        // Create edge (we know that there exists no edge between source and sink nodes).
                        var eee = new Edge<TNodeData, TLinkData>(
                            (sourceNode.IsVirtual || sinkNode.IsVirtual) ? null : conn)
                        {
                            Source = sourceNode,
                            Sink = sinkNode
                        };
                        // Without container layout, top-level containers are virtual nodes, so
                        // edges touching them carry no connection; the edge is attached to both
                        // nodes directly since there is no container graph to hold it.
                        edges.Add(eee);
                        edgeMap.Add(eee, new List<IConnection> {conn});
                        sourceNode.AddOutgoingEdge(eee);
                        sinkNode.AddIncomingEdge(eee);
                    }
                }
                else
                {
                    edgeMap[edge].Add(conn);
                }
            }
        }

        /// <summary>
        /// Builds nodes for shapes and, in container layout mode, the hypertree of container
        /// graphs. Nested shapes are reached through VisitContainer from their top-level container,
        /// not from this loop.
        /// </summary>
        void RenormalizeShapes()
        {
            if (settings.IgnoreContainers)
            {
                foreach (var shape in DiagramControl.Shapes)
                {
                    // In this mode containers are always skipped, and with IgnoreInvisible so are
                    // hidden shapes.
                    if ((settings.IgnoreInvisible && !IsVisible(shape)) || shape is IContainerShape)
                    {
                        IgnoredShapes.Add(shape);
                        continue;
                    }
                    var node = new Node<TNodeData, TLinkData>(shape, !DiagramControl.IgnoreLinkDirection)
                    {
                        IsVirtual = false
                    };
                    nodeMap.Add(node, new List<IShape> {shape});
                    nodes.Add(node);
                }

                return;
            }
            // Variable definition used in containment code below.
            ContainerGraph<TNodeData, TLinkData> containerGraph = null;
            // In container layout mode the root graph, with a null Container, becomes the first
            // hypertree node and parents every top-level container graph.
            Node<ContainerGraph<TNodeData, TLinkData>, object> hyperNode = null;
            if (settings.IgnoreContainers == false && settings.LayoutContainerChildren)
            {
                containerGraph = new ContainerGraph<TNodeData, TLinkData>(DiagramControl)
                {
                    Container = null
                };
                hyperNode = new Node<ContainerGraph<TNodeData, TLinkData>, object> {Data = containerGraph};
                hyperTree.AddNode(hyperNode);
            }

            foreach (var shape in DiagramControl.Shapes)
            {
                // A redirection is recorded even for shapes that are then ignored below;
                // RenormalizeConnections uses it to reach the container.
                if (IsShapeMapped(shape))
                {
                    var anc = FirstNonIgnorableContainer(shape);
                    if (anc == null)
                        throw new InvalidOperationException("A shape could not be mapped to one " +
                                                            "in the parent hierarchy.");
                    shapeMap.Add(shape, anc);
                }
                if (IsIgnorableItem(shape))
                {
                    IgnoredShapes.Add(shape);
                    continue;
                }

                // Only top-level shapes are handled here; shapes inside containers are created by
                // VisitingContainer during the walk below.
                if (shape.ParentContainer == null)
                {
                    // shape is not contained in another shape (on the top-level of the diagram).

                    var container = shape as IContainerShape;
                    if (container != null)
                    {
                        // This block below assigns and adds the node 'node' from above.
                        topLevelNode = new Node<TNodeData, TLinkData>(shape, !DiagramControl.IgnoreLinkDirection)
                        {
                            IsVirtual = !settings.LayoutContainerChildren
                        };
                        nodeMap.Add(topLevelNode, new List<IShape> {shape});
                        nodes.Add(topLevelNode);
                        // ---

                        // Create container (and its part in the hiearchy)...
                        Node<ContainerGraph<TNodeData, TLinkData>, object> nextHyperNode = null;
                        if (settings.LayoutContainerChildren)
                        {
                            var nextContainerGraph = new ContainerGraph<TNodeData, TLinkData>(DiagramControl)
                            {
                                Container = container,
                                ContainerNode = topLevelNode
                            };
                            nextHyperNode = new Node<ContainerGraph<TNodeData, TLinkData>, object>
                            {
                                Data = nextContainerGraph
                            };
                            hyperTree.AddNode(nextHyperNode);
                            var link = new Edge<ContainerGraph<TNodeData, TLinkData>, object>
                            {
                                Source = hyperNode,
                                Sink = nextHyperNode
                            };
                            hyperTree.AddLink(link);

                            // ...and update the hypermap.
                            containerGraph.Graph.AddNode(topLevelNode);
                            // The container's own node lives in the parent (root) graph, while its
                            // children go into the new nextContainerGraph.
                            hyperMap.Add(topLevelNode, containerGraph);
                        }

                        // ...then recursively go to it attending the unattended nodes.
                        if (!IsIgnorableItem(shape))
                            VisitContainer(container, nextHyperNode, VisitingContainer, false);
                    }
                    else
                    {
                        // This block below assigns and adds the node 'node' from above.
                        var node = new Node<TNodeData, TLinkData>(shape, !DiagramControl.IgnoreLinkDirection)
                        {
                            IsVirtual = false
                        };
                        nodeMap.Add(node, new List<IShape> {shape});
                        nodes.Add(node);

                        // ...and update the hypermap.
                        if (settings.LayoutContainerChildren)
                        {
                            containerGraph.Graph.AddNode(node);
                            hyperMap.Add(node, containerGraph);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callback for VisitContainer. In container layout mode each non-ignorable shape gets its
        /// own node in the graph of the enclosing container; otherwise the shape is merged into the
        /// current top-level container node, including ignorable shapes.
        /// </summary>
        void VisitingContainer(IShape s, Node<ContainerGraph<TNodeData, TLinkData>, object> h)
        {
            if (settings.IgnoreContainers == false && settings.LayoutContainerChildren)
            {
                if (IsIgnorableItem(s))
                    return;
                var node = new Node<TNodeData, TLinkData>(s, !DiagramControl.IgnoreLinkDirection)
                {
                    IsVirtual = false
                };
                nodeMap.Add(node, new List<IShape> {s});
                nodes.Add(node);
                // ...and update the hypermap.
                h.Data.Graph.AddNode(node);
                // RenormalizeConnections relies on this entry to find which container graph a node
                // belongs to.
                hyperMap.Add(node, h.Data);
            }
            else
                nodeMap[topLevelNode].Add(s);
        }

        /// <summary>
        /// Depth-first walk. The action receives every child shape, ignorable ones included, but
        /// the walk descends only into containers that are not ignorable. In the non-layout mode
        /// childNode stays null, and the callback ignores it.
        /// </summary>
        void VisitContainer(IContainerShape container,
            Node<ContainerGraph<TNodeData, TLinkData>, object> hyperNode,
            Action<IShape, Node<ContainerGraph<TNodeData, TLinkData>, object>> action,
            bool includeStart = true)
        {
            // Both callers pass includeStart false, because the starting container's node is
            // created before the walk begins.
            if (container == null)
                throw new ArgumentNullException("container");
            if (action == null)
                throw new ArgumentNullException("action");

            if (includeStart)
                action(container, hyperNode);

            if (!container.ChildrenItems.Any())
                return;

            foreach (var item in container.ChildrenItems.OfType<IShape>())
            {
                // The action runs before descending, which in layout mode creates the child
                // container's node so that Map below can find it.
                action(item, hyperNode);
                var childContainer = item as IContainerShape;
                if (childContainer != null && !IsIgnorableItem(item))
                {
                    Node<ContainerGraph<TNodeData, TLinkData>, object> childNode = null;
                    if (settings.LayoutContainerChildren)
                    {
                        // Map returns null if VisitingContainer skipped an ignorable shape, but
                        // the enclosing check already excludes those containers.
                        var node = Map(item);
                        if (node == null)
                            throw new InvalidOperationException("A container has not been mapped.");
                        var containerGraph = new ContainerGraph<TNodeData, TLinkData>(DiagramControl)
                        {
                            Container = childContainer,
                            ContainerNode = node
                        };
                        childNode = new Node<ContainerGraph<TNodeData, TLinkData>, object>
                        {
                            Data = containerGraph
                        };
                        // The child container's graph becomes a hypertree child of the graph it
                        // sits in, matching the nesting of the diagram.
                        hyperTree.AddNode(childNode);
                        var link = new Edge<ContainerGraph<TNodeData, TLinkData>, object>
                        {
                            Source = hyperNode,
                            Sink = childNode
                        };
                        hyperTree.AddLink(link);
                    }
                    VisitContainer(childContainer, childNode, action, false);
                }
            }
        }
    }
}
