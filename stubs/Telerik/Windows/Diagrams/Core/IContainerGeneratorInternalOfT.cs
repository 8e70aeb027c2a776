// Part of the stand-in for the UI library's diagram: the part of the container generator the diagram itself uses, typed by the container.
using System.Collections;
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IContainerGeneratorInternal<T> : IContainerGeneratorInternal
    {
        void RemoveContainer(T container);

        new IEnumerable<T> GenerateContainers(IEnumerable items);

        new T GenerateContainer(object item);

        new T GenerateConnectionContainer(IShape source, IShape target);

        new T GenerateGeometryShapeContainer();

        void MapItemToContainer(object item, T container);

        void MapItemToRecycledContainer(object item, T container);
    }
}
