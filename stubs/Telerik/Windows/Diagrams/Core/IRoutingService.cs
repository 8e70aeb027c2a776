// Part of the stand-in for the UI library's diagram: the service that updates the connections of a shape after it moved.
namespace Telerik.Windows.Diagrams.Core
{
    public interface IRoutingService
    {
        void AutoUpdateConnections(IShape shape);
    }
}
