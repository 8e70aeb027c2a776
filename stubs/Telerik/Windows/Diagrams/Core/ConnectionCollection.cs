// Part of the stand-in for the UI library's diagram: a read-only view of the diagram's connections.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.Windows.Diagrams.Core
{
    public sealed class ConnectionCollection : ReadOnlyCollection<IConnection>
    {
        public ConnectionCollection(IList<IConnection> list)
            : base(list)
        {
        }
    }
}
