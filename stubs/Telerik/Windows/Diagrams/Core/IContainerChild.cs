// Part of the stand-in for the UI library's diagram: an item that can be inside a container shape.
namespace Telerik.Windows.Diagrams.Core
{
    public interface IContainerChild
    {
        IContainerShape ParentContainer { get; }
    }
}
