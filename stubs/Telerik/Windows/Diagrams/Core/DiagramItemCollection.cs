// Part of the stand-in for the UI library's diagram: the diagram's items (or a container's), telling of each change.
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.WinControls;

namespace Telerik.Windows.Diagrams.Core
{
    public class DiagramItemCollection : ObservableCollection<RadElement>
    {
        public object Owner { get; set; }

        public bool Contains(object item)
        {
            return this.Any(i => ReferenceEquals(i, item));
        }
    }
}
