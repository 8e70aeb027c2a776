// Part of the stand-in for the UI library: the element that holds a list's items.
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    public class RadListElement : LightVisualElement
    {
        public List<RadListDataItem> Items { get; } = new List<RadListDataItem>();
    }
}
