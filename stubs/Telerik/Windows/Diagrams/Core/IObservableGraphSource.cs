// Part of the stand-in for the UI library's diagram: a graph source the diagram adds items and links to.
namespace Telerik.Windows.Diagrams.Core
{
    public interface IObservableGraphSource : IGraphSource
    {
        void AddNode(object node);

        void RemoveNode(object node);

        void AddLink(ILink link);

        void RemoveLink(ILink link);

        ILink CreateLink(object source, object target);

        object CreateNode(IShape shape);
    }
}
