// Part of the stand-in for the UI library's diagram: a graph source whose items and links are saved with the diagram and put back when it is loaded.
namespace Telerik.Windows.Diagrams.Core
{
    public interface ISerializableGraphSource : IObservableGraphSource
    {
    }
}
