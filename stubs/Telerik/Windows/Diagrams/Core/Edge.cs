// Part of the stand-in for the UI library's diagram: an edge of the graph the layouts work on: its two nodes, the connection it stands for and its points.
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class Edge<TNodeData, TLinkData>
        where TNodeData : new()
        where TLinkData : new()
    {
        public Edge()
        {
            this.Data = new TLinkData();
        }

        public Edge(IConnection connection)
            : this()
        {
            this.Connection = connection;
        }

        public Edge(Node<TNodeData, TLinkData> source, Node<TNodeData, TLinkData> sink)
            : this()
        {
            this.Source = source;
            this.Sink = sink;
        }

        public Node<TNodeData, TLinkData> Source { get; set; }

        public Node<TNodeData, TLinkData> Sink { get; set; }

        public IConnection Connection { get; set; }

        public TLinkData Data { get; set; }

        public IList<Point> Points { get; set; }

        public bool IsReversed { get; set; }

        public int NumberOfVirtualNodes { get; set; }

        public bool OutgoingLink { get; set; }

        public Node<TNodeData, TLinkData> GetComplementaryNode(Node<TNodeData, TLinkData> node)
        {
            return ReferenceEquals(node, this.Source) ? this.Sink : this.Source;
        }

        public void Reverse()
        {
            Node<TNodeData, TLinkData> source = this.Source;
            this.Source = this.Sink;
            this.Sink = source;
            this.IsReversed = !this.IsReversed;
        }

        public void SetPoints(IList<Point> points)
        {
            this.Points = points == null ? null : points.ToList();
        }
    }
}
