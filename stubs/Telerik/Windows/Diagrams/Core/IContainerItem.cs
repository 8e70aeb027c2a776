// Part of the stand-in for the UI library's diagram: a data item of a graph source that holds other items (shown as a container shape).
using System.Collections;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IContainerItem
    {
        IEnumerable Items { get; }

        void AddItem(object item);

        void RemoveItem(object item);
    }
}
