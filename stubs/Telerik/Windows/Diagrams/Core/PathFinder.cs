// Part of the stand-in for the UI library's diagram: finds the longest path through the graph, following the links' direction and leaving out the links that close a cycle.
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public static class PathFinder<TNodeData, TLinkData>
        where TNodeData : new()
        where TLinkData : new()
    {
        public static GraphPath<Node<TNodeData, TLinkData>, Edge<TNodeData, TLinkData>> FindLongestPath(Graph<TNodeData, TLinkData> graph)
        {
            if (graph == null || graph.Nodes.Count == 0)
            {
                return null;
            }

            var order = new List<Node<TNodeData, TLinkData>>();
            var state = new Dictionary<Node<TNodeData, TLinkData>, int>();
            var forward = new Dictionary<Node<TNodeData, TLinkData>, List<Edge<TNodeData, TLinkData>>>();
            foreach (Node<TNodeData, TLinkData> node in graph.Nodes)
            {
                forward[node] = new List<Edge<TNodeData, TLinkData>>();
            }

            foreach (Node<TNodeData, TLinkData> start in graph.Nodes)
            {
                Visit(start, graph, state, forward, order);
            }

            var length = new Dictionary<Node<TNodeData, TLinkData>, int>();
            var next = new Dictionary<Node<TNodeData, TLinkData>, Edge<TNodeData, TLinkData>>();
            foreach (Node<TNodeData, TLinkData> node in order)
            {
                length[node] = 0;
                foreach (Edge<TNodeData, TLinkData> link in forward[node])
                {
                    if (length[link.Sink] + 1 > length[node])
                    {
                        length[node] = length[link.Sink] + 1;
                        next[node] = link;
                    }
                }
            }

            var path = new GraphPath<Node<TNodeData, TLinkData>, Edge<TNodeData, TLinkData>>();
            Node<TNodeData, TLinkData> current = graph.Nodes.OrderByDescending(n => length[n]).First();
            path.Nodes.Add(current);
            Edge<TNodeData, TLinkData> step;
            while (next.TryGetValue(current, out step))
            {
                path.Links.Add(step);
                current = step.Sink;
                path.Nodes.Add(current);
            }

            return path;
        }

        private static void Visit(
            Node<TNodeData, TLinkData> node,
            Graph<TNodeData, TLinkData> graph,
            Dictionary<Node<TNodeData, TLinkData>, int> state,
            Dictionary<Node<TNodeData, TLinkData>, List<Edge<TNodeData, TLinkData>>> forward,
            List<Node<TNodeData, TLinkData>> order)
        {
            int mark;
            if (state.TryGetValue(node, out mark))
            {
                return;
            }

            state[node] = 1;
            foreach (Edge<TNodeData, TLinkData> link in node.Outgoing.Where(l => l.Sink != node && graph.Nodes.Contains(l.Sink)))
            {
                int sinkState;
                if (state.TryGetValue(link.Sink, out sinkState) && sinkState == 1)
                {
                    continue;
                }

                forward[node].Add(link);
                Visit(link.Sink, graph, state, forward, order);
            }

            state[node] = 2;
            order.Add(node);
        }
    }
}
