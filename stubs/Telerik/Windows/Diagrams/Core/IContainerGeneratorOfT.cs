// Part of the stand-in for the UI library's diagram: the generator that makes the containers of a diagram's items, typed by the container.
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IContainerGenerator<T> : IContainerGenerator
    {
        event EventHandler StatusChanged;

        GeneratorStatus Status { get; }

        new T ContainerFromItem(object item);

        object ItemFromContainer(T container);
    }
}
