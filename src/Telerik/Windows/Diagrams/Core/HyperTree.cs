namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Data structure whose vertices are containers and each of them represents the layout encapsulated by this container.
    /// </summary>
    /// <typeparam name="TNodeData">Custom data per each node.</typeparam>
    /// <typeparam name="TLinkData">Custom data per each edge.</typeparam>
    public class HyperTree<TNodeData, TLinkData> : Graph<ContainerGraph<TNodeData, TLinkData>, object> 
        where TNodeData : new()
        where TLinkData : new()
    {
        /// <summary>
        /// Adds the hypernode; the first one added is the root, the diagram's top level.
        /// </summary>
        public new void AddNode(Node<ContainerGraph<TNodeData, TLinkData>, object> node)
        {
            base.AddNode(node);
            if (this.Root == null)
            {
                this.Root = node;
            }
        }
    }
}
