// Part of the stand-in for the UI library's diagram: a source of items and links the diagram makes its shapes and connections from.
using System.Collections;
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IGraphSource
    {
        IEnumerable Items { get; }

        IEnumerable<ILink> Links { get; }
    }
}
