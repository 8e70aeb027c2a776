// Part of the stand-in for the UI library: the list under a text box that offers the items matching the typed text.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTextBoxListElement : RadListElement
    {
        public AutoCompleteMode AutoCompleteMode { get; set; } = AutoCompleteMode.None;

        /// <summary>The text typed so far.</summary>
        public string PatternText { get; set; } = string.Empty;

        /// <summary>The items the typed text lets through.</summary>
        public IEnumerable<RadListDataItem> FilteredItems => Items.Where(AutoCompleteFilterOverride);

        /// <summary>By default an item whose text starts with the typed text passes (case ignored).</summary>
        protected virtual bool AutoCompleteFilterOverride(RadListDataItem item)
        {
            return (item.Text ?? string.Empty).StartsWith(PatternText, System.StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
