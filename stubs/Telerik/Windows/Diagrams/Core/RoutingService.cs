// Part of the stand-in for the UI library's diagram: the service that updates the connections of a shape after it moved.
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class RoutingService : GraphServiceBase, IRoutingService
    {
        public RoutingService(IGraphInternal graph)
            : base(graph)
        {
        }

        public void AutoUpdateConnections(IShape shape)
        {
            foreach (IConnection connection in this.Graph.Connections.Where(c => c.Source == shape || c.Target == shape).ToList())
            {
                connection.Update(false);
            }
        }
    }
}
