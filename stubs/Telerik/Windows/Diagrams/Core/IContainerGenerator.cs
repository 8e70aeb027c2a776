// Part of the stand-in for the UI library's diagram: the generator that makes the containers (shapes and connections) of a diagram's items.
namespace Telerik.Windows.Diagrams.Core
{
    public interface IContainerGenerator
    {
        object ContainerFromItem(object item);

        object ItemFromContainer(object container);
    }
}
