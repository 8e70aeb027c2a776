// Part of the stand-in for the UI library's diagram: the host that tells the container generator how to make and prepare the containers of its items.
namespace Telerik.Windows.Diagrams.Core
{
    public interface ISupportContainerGenerator<T>
    {
        bool IsItemItsOwnShapeContainerOverride(object item);

        bool IsItemItsOwnConnectionContainerOverride(object item);

        dynamic GetShapeContainerForItemOverride(object item);

        IShape GetTextShapeContainerForItemOverride(object item);

        IConnection GetConnectionContainerForItemOverride(object item);

        void PrepareShapeContainerForItemOverride(T container, object item);

        void PrepareConnectionContainerForItemOverride(T container, object item);

        void UpdateDataContext(T container, object item);

        void CleanContainerForItemOverride(T container, object item);
    }
}
