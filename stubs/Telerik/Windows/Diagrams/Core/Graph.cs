// Part of the stand-in for the UI library's diagram: the graph the layouts work on, built from the diagram's shapes and connections, with the walks the layouts need (components, spanning tree, root, levels).
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Diagrams.Core.Layout;

namespace Telerik.Windows.Diagrams.Core
{
    public class Graph<TNodeData, TLinkData> : GraphBase<Node<TNodeData, TLinkData>, Edge<TNodeData, TLinkData>>
        where TNodeData : new()
        where TLinkData : new()
    {
        public Graph()
        {
            this.IsDirected = true;
        }

        public Graph(IGraph diagram, bool analyze, GraphAnalysisSettings settings = null)
            : this()
        {
            this.Diagram = diagram;
            if (diagram != null)
            {
                this.IsDirected = !diagram.IgnoreLinkDirection;
            }

            if (analyze && diagram != null)
            {
                settings = settings ?? new GraphAnalysisSettings();
                var adapter = new DiagramToGraphAdapter<TNodeData, TLinkData>(diagram, settings.IgnoreInvisible, settings.IgnoreContainers);
                foreach (Node<TNodeData, TLinkData> node in adapter.Nodes)
                {
                    this.AddNode(node);
                }

                foreach (Edge<TNodeData, TLinkData> link in adapter.Links)
                {
                    this.AddLink(link);
                }
            }
        }

        public Graph(GraphBase<Node<TNodeData, TLinkData>, Edge<TNodeData, TLinkData>> source)
            : this()
        {
            foreach (Node<TNodeData, TLinkData> node in source.Nodes)
            {
                node.ClearEdges();
                this.AddNode(node);
            }

            foreach (Edge<TNodeData, TLinkData> link in source.Links)
            {
                this.AddLink(link);
            }

            this.Root = source.Root;
        }

        public IGraph Diagram { get; private set; }

        public override bool IsDirected
        {
            get
            {
                return base.IsDirected;
            }

            set
            {
                base.IsDirected = value;
                foreach (Node<TNodeData, TLinkData> node in this.Nodes)
                {
                    node.IsDirected = value;
                }
            }
        }

        public void AddNode(Node<TNodeData, TLinkData> node)
        {
            if (!this.Nodes.Contains(node))
            {
                node.IsDirected = this.IsDirected;
                this.Nodes.Add(node);
            }
        }

        public void AddLink(Edge<TNodeData, TLinkData> link)
        {
            if (!this.Links.Contains(link))
            {
                this.Links.Add(link);
            }

            this.AddNode(link.Source);
            this.AddNode(link.Sink);
            link.Source.AddOutgoingEdge(link);
            link.Sink.AddIncomingEdge(link);
        }

        public Edge<TNodeData, TLinkData> AddLink(Node<TNodeData, TLinkData> source, Node<TNodeData, TLinkData> sink)
        {
            var link = new Edge<TNodeData, TLinkData>(source, sink);
            this.AddLink(link);
            return link;
        }

        public void RemoveLink(Edge<TNodeData, TLinkData> link)
        {
            this.Links.Remove(link);
            if (link.Source != null)
            {
                link.Source.RemoveEdge(link);
            }

            if (link.Sink != null)
            {
                link.Sink.RemoveEdge(link);
            }
        }

        public void RemoveNode(Node<TNodeData, TLinkData> node)
        {
            foreach (Edge<TNodeData, TLinkData> link in node.AllLinks.ToList())
            {
                this.RemoveLink(link);
            }

            this.Nodes.Remove(node);
        }

        public override Rect GetBoundingRectangle()
        {
            Rect bounds = Rect.Empty;
            foreach (Node<TNodeData, TLinkData> node in this.Nodes)
            {
                if (!node.BoundingRectangle.IsEmpty)
                {
                    bounds.Union(node.BoundingRectangle);
                }
            }

            return bounds;
        }

        public override void MoveGraph(double x, double y)
        {
            foreach (Node<TNodeData, TLinkData> node in this.Nodes)
            {
                Rect rect = node.BoundingRectangle;
                rect.X += x;
                rect.Y += y;
                node.BoundingRectangle = rect;
            }

            foreach (Edge<TNodeData, TLinkData> link in this.Links)
            {
                if (link.Points != null)
                {
                    link.Points = link.Points.Select(p => new Point(p.X + x, p.Y + y)).ToList();
                }
            }
        }

        /// <summary>
        /// The connected parts of the graph, links taken in both directions; each keeps the order of the nodes.
        /// </summary>
        public IEnumerable<Graph<TNodeData, TLinkData>> Split()
        {
            var visited = new HashSet<Node<TNodeData, TLinkData>>();
            var components = new List<Graph<TNodeData, TLinkData>>();
            foreach (Node<TNodeData, TLinkData> start in this.Nodes)
            {
                if (visited.Contains(start))
                {
                    continue;
                }

                var members = new List<Node<TNodeData, TLinkData>>();
                var stack = new Stack<Node<TNodeData, TLinkData>>();
                stack.Push(start);
                visited.Add(start);
                while (stack.Count > 0)
                {
                    Node<TNodeData, TLinkData> node = stack.Pop();
                    members.Add(node);
                    foreach (Edge<TNodeData, TLinkData> link in node.AllLinks)
                    {
                        Node<TNodeData, TLinkData> other = link.GetComplementaryNode(node);
                        if (other != null && this.Nodes.Contains(other) && visited.Add(other))
                        {
                            stack.Push(other);
                        }
                    }
                }

                var component = new Graph<TNodeData, TLinkData> { Diagram = this.Diagram };
                component.IsDirected = this.IsDirected;
                foreach (Node<TNodeData, TLinkData> node in this.Nodes.Where(n => members.Contains(n)))
                {
                    component.Nodes.Add(node);
                }

                foreach (Edge<TNodeData, TLinkData> link in this.Links.Where(l => members.Contains(l.Source)))
                {
                    component.Links.Add(link);
                }

                components.Add(component);
            }

            return components;
        }

        /// <summary>
        /// The first node without incoming links; in a graph without one, the node with the most outgoing links.
        /// </summary>
        public Node<TNodeData, TLinkData> FindTreeRoot()
        {
            if (this.Nodes.Count == 0)
            {
                return null;
            }

            Node<TNodeData, TLinkData> root = this.Nodes.FirstOrDefault(n => !n.Incoming.Any(l => l.Source != n));
            return root ?? this.Nodes.OrderByDescending(n => n.Outgoing.Count).First();
        }

        /// <summary>
        /// A spanning tree reached from the root, breadth first, with new links that run from parent to child.
        /// </summary>
        public GraphBase<Node<TNodeData, TLinkData>, Edge<TNodeData, TLinkData>> PrimsSpanningTree(Node<TNodeData, TLinkData> root, bool ignoreDirection)
        {
            var tree = new Graph<TNodeData, TLinkData> { Diagram = this.Diagram };
            if (root == null || !this.Nodes.Contains(root))
            {
                return tree;
            }

            var visited = new HashSet<Node<TNodeData, TLinkData>> { root };
            var queue = new Queue<Node<TNodeData, TLinkData>>();
            queue.Enqueue(root);
            tree.Nodes.Add(root);
            tree.Root = root;
            while (queue.Count > 0)
            {
                Node<TNodeData, TLinkData> node = queue.Dequeue();
                IEnumerable<Edge<TNodeData, TLinkData>> links = ignoreDirection || !this.IsDirected ? node.AllLinks : node.Outgoing;
                foreach (Edge<TNodeData, TLinkData> link in links.ToList())
                {
                    Node<TNodeData, TLinkData> child = link.GetComplementaryNode(node);
                    if (child == null || !this.Nodes.Contains(child) || !visited.Add(child))
                    {
                        continue;
                    }

                    tree.Nodes.Add(child);
                    tree.Links.Add(new Edge<TNodeData, TLinkData>(node, child) { Connection = link.Connection, Data = link.Data });
                    queue.Enqueue(child);
                }
            }

            return tree;
        }

        public void DepthFirstTraversal(Action<Node<TNodeData, TLinkData>> action, Node<TNodeData, TLinkData> start = null)
        {
            start = start ?? this.Root ?? this.Nodes.FirstOrDefault();
            if (start == null)
            {
                return;
            }

            var visited = new HashSet<Node<TNodeData, TLinkData>>();
            var stack = new Stack<Node<TNodeData, TLinkData>>();
            stack.Push(start);
            while (stack.Count > 0)
            {
                Node<TNodeData, TLinkData> node = stack.Pop();
                if (!visited.Add(node))
                {
                    continue;
                }

                action(node);
                foreach (Node<TNodeData, TLinkData> child in node.Children.Reverse())
                {
                    if (!visited.Contains(child))
                    {
                        stack.Push(child);
                    }
                }
            }
        }

        /// <summary>
        /// Gives the start node the level and each node below it the level of its parent plus one.
        /// </summary>
        public void AssignLevel(Node<TNodeData, TLinkData> start, Node<TNodeData, TLinkData> parent, int level)
        {
            var levelled = start.Data as TreeLayoutData;
            if (levelled != null)
            {
                levelled.Level = level;
            }

            foreach (Node<TNodeData, TLinkData> child in start.Children.Where(c => c != parent).ToList())
            {
                this.AssignLevel(child, start, level + 1);
            }
        }
    }
}
