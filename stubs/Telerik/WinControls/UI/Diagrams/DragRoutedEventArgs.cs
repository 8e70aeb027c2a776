// Part of the stand-in for the UI library's diagram: the data of a drag of items.
using System.Collections.Generic;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class DragRoutedEventArgs : RoutedEventArgs
    {
        public DragRoutedEventArgs(IEnumerable<IDiagramItem> items)
        {
            this.Items = items;
        }

        public IEnumerable<IDiagramItem> Items { get; private set; }
    }
}
