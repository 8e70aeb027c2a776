// Part of the stand-in for the UI library's diagram: the base of the graph the layouts work on: its nodes, links and root.
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core.Layout
{
    public abstract class GraphBase<TNode, TEdge>
    {
        private readonly List<TNode> nodes = new List<TNode>();
        private readonly List<TEdge> links = new List<TEdge>();

        public IList<TNode> Nodes
        {
            get { return this.nodes; }
        }

        public IList<TEdge> Links
        {
            get { return this.links; }
        }

        public TNode Root { get; set; }

        public virtual bool IsDirected { get; set; }

        public abstract Rect GetBoundingRectangle();

        public abstract void MoveGraph(double x, double y);
    }
}
