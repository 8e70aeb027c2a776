// Part of the stand-in for the UI library: a drop-down list whose entries carry check boxes.
using System.Collections.Generic;
using System.Linq;

namespace Telerik.WinControls.UI
{
    public class RadCheckedDropDownListElement : LightVisualElement
    {
        public List<RadCheckedListDataItem> Items { get; } = new List<RadCheckedListDataItem>();

        public IEnumerable<RadCheckedListDataItem> CheckedItems => Items.Where(i => i.Checked);
    }
}
