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
   
    }
}
