using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Diagrams.Core.Layout;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents the result from a layout iteration for an <see cref="IConnection"/>.
    /// </summary>
    public sealed class ConnectionLayoutState
    {
        /// <summary>
        /// Gets or sets the resulting points of the connection.
        /// </summary>
        public IList<Point> Points { get; set; }
    }
}
