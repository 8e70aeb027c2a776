// Part of the stand-in for the UI library: the columns of a list view.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public class ListViewColumnCollection : Collection<ListViewDetailColumn>
    {
        public void AddRange(params ListViewDetailColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }
    }
}
