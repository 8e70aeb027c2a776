// Part of the stand-in for the UI library: a read-only list of items.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.Elements
{
    public class RadItemReadOnlyCollection : ReadOnlyCollection<RadItem>
    {
        public RadItemReadOnlyCollection(IList<RadItem> list)
            : base(list)
        {
        }
    }
}
