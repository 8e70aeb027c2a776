namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Groups a container shape, its node and a graph. Container and ContainerNode start as null
    /// and must be set by the caller; only Graph is created here.
    /// </summary>
    public class ContainerGraph<TNodeData, TLinkData>
        where TNodeData : new()
        where TLinkData : new()
    {
        public ContainerGraph(IGraph diagram)
        {
            this.Graph = new Graph<TNodeData, TLinkData>(diagram, false);
        }

        public ContainerGraph()
        {
            this.Graph = new Graph<TNodeData, TLinkData>();
        }

        /// <summary>
        /// Gets or sets the container.
        /// </summary>
        /// <value>The container.</value>
        public IContainerShape Container { get; set; }

        /// <summary>
        /// Gets or sets the container node.
        /// </summary>
        /// <value>The container node.</value>
        public Node<TNodeData, TLinkData> ContainerNode { get; set; }

        /// <summary>
        /// Gets or sets the graph.
        /// </summary>
        /// <value>The graph.</value>
        public Graph<TNodeData, TLinkData> Graph { get; set; }
    }
}
