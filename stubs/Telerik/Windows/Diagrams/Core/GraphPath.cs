// Part of the stand-in for the UI library's diagram: a path through the graph: its nodes and links in order.
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public class GraphPath<TNode, TEdge>
    {
        public GraphPath()
        {
            this.Nodes = new List<TNode>();
            this.Links = new List<TEdge>();
        }

        public List<TNode> Nodes { get; private set; }

        public List<TEdge> Links { get; private set; }
    }
}
