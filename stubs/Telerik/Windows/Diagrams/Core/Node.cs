// Part of the stand-in for the UI library's diagram: a node of the graph the layouts work on: the shape it stands for, its bounds and its links.
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class Node<TNodeData, TLinkData>
        where TNodeData : new()
        where TLinkData : new()
    {
        private readonly List<Edge<TNodeData, TLinkData>> incoming = new List<Edge<TNodeData, TLinkData>>();
        private readonly List<Edge<TNodeData, TLinkData>> outgoing = new List<Edge<TNodeData, TLinkData>>();

        public Node()
        {
            this.Data = new TNodeData();
            this.IsDirected = true;
            this.BoundingRectangle = Rect.Empty;
        }

        public Node(IShape shape, bool isDirected = true)
            : this()
        {
            this.AssociatedShape = shape;
            this.IsDirected = isDirected;
            if (shape != null)
            {
                this.GetBoundsFromAssociatedShape();
            }
        }

        public Node(int id, bool isDirected = true)
            : this()
        {
            this.Id = id;
            this.IsDirected = isDirected;
        }

        public int Id { get; set; }

        public TNodeData Data { get; set; }

        public IShape AssociatedShape { get; set; }

        public Rect BoundingRectangle { get; set; }

        public bool IsVirtual { get; set; }

        public bool IsDirected { get; set; }

        public bool IsRoot { get; set; }

        public IList<Edge<TNodeData, TLinkData>> Incoming
        {
            get { return this.incoming; }
        }

        public IList<Edge<TNodeData, TLinkData>> Outgoing
        {
            get { return this.outgoing; }
        }

        public IEnumerable<Edge<TNodeData, TLinkData>> AllLinks
        {
            get { return this.incoming.Concat(this.outgoing); }
        }

        public int Degree
        {
            get { return this.incoming.Count + this.outgoing.Count; }
        }

        public IEnumerable<Node<TNodeData, TLinkData>> Children
        {
            get
            {
                if (this.IsDirected)
                {
                    return this.outgoing.Select(e => e.Sink).Where(n => n != this).Distinct();
                }

                return this.AllLinks.Select(e => e.GetComplementaryNode(this)).Where(n => n != this).Distinct();
            }
        }

        public IEnumerable<Node<TNodeData, TLinkData>> Parents
        {
            get
            {
                if (this.IsDirected)
                {
                    return this.incoming.Select(e => e.Source).Where(n => n != this).Distinct();
                }

                return this.AllLinks.Select(e => e.GetComplementaryNode(this)).Where(n => n != this).Distinct();
            }
        }

        public void AddIncomingEdge(Edge<TNodeData, TLinkData> edge)
        {
            if (!this.incoming.Contains(edge))
            {
                this.incoming.Add(edge);
            }
        }

        public void AddOutgoingEdge(Edge<TNodeData, TLinkData> edge)
        {
            if (!this.outgoing.Contains(edge))
            {
                this.outgoing.Add(edge);
            }
        }

        public void RemoveEdge(Edge<TNodeData, TLinkData> edge)
        {
            this.incoming.Remove(edge);
            this.outgoing.Remove(edge);
        }

        public void ClearEdges()
        {
            this.incoming.Clear();
            this.outgoing.Clear();
        }

        public void GetBoundsFromAssociatedShape()
        {
            if (this.AssociatedShape != null)
            {
                this.BoundingRectangle = this.AssociatedShape.ActualBounds;
            }
        }

        public override string ToString()
        {
            return "Node " + this.Id;
        }
    }
}
