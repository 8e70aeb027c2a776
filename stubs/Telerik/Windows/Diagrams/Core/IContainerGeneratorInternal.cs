// Part of the stand-in for the UI library's diagram: the part of the container generator the diagram itself uses.
using System.Collections;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IContainerGeneratorInternal : IContainerGenerator
    {
        void RemoveContainer(object container);

        void RemoveItem(object item);

        IEnumerable GenerateContainers(IEnumerable items);

        object GenerateContainer(object item);

        object GenerateConnectionContainer(IShape source, IShape target);

        object GenerateGeometryShapeContainer();

        object GenerateShapeContainer();

        object GenerateTextShapeContainer();

        void MapItemToContainer(object item, IDiagramItem container);

        void MapItemToRecycledContainer(object item, IDiagramItem container);
    }
}
