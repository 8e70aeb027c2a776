/*
 * Two list elements filter auto-complete suggestions. In Suggest mode an item is kept when its
 * text contains the typed pattern, ignoring case, and other modes use the base filter. The checked
 * variant also leaves out items matching a checked item of its owner element, so it relies on
 * OwnerElement being set before Suggest filtering runs.
 */
using System;
using System.Linq;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
   public class RadAutoCompleteBoxListElement : RadTextBoxListElement
    {
        /// <summary>
        /// Themes this element as a plain list element.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadListElement);
            }
        }

        protected override bool AutoCompleteFilterOverride(RadListDataItem item)
        {
            if (this.AutoCompleteMode != AutoCompleteMode.Suggest)
            {
                return base.AutoCompleteFilterOverride(item);
            }

            // A null text counts as empty, so such an item is kept only for an empty pattern.
            // Example: "Apple" with pattern "pp" gives "APPLE" containing "PP", so it is kept.
            string candidate = item.Text ?? string.Empty;
            string itemText = candidate.ToUpperInvariant();
            string pattern = this.PatternText.ToUpperInvariant();

            return itemText.Contains(pattern);
        }

    }


    public class RadCheckedAutoCompleteBoxListElement : RadAutoCompleteBoxListElement
    {
        RadCheckedDropDownListElement ownerElement;

        public RadCheckedAutoCompleteBoxListElement()
        {
            this.BypassLayoutPolicies = true;
        }

        public RadCheckedDropDownListElement OwnerElement
        {
            get { return ownerElement; }
            set { ownerElement = value; }
        }

        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadListElement);
            }
        }

        protected override bool AutoCompleteFilterOverride(RadListDataItem item)
        {
            if (this.AutoCompleteMode != AutoCompleteMode.Suggest)
            {
                return base.AutoCompleteFilterOverride(item);
            }

            string candidate = item.Text ?? string.Empty;
            string itemText = candidate.ToUpperInvariant();
            string pattern = this.PatternText.ToUpperInvariant();
            // Exact, case-sensitive match on text, so an already checked item is not suggested
            // again.
            foreach (RadCheckedListDataItem itm in this.OwnerElement.CheckedItems)
            {
                if (itm.CachedText == item.Text)
                    return false;
            }
            return itemText.Contains(pattern);
        }

     }

}
