// Part of the stand-in for the UI library: a combo box whose entries are RadListDataItems.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        public RadDropDownList()
        {
            Items = new RadListDataItemCollection(base.Items);
        }

        public new RadListDataItemCollection Items { get; }

        public new event PositionChangedEventHandler SelectedIndexChanged;

        public new RadListDataItem SelectedItem
        {
            get { return base.SelectedItem as RadListDataItem; }
            set { base.SelectedItem = value; }
        }

        /// <summary>
        /// The selected entry's Value (a bound entry itself). Setting it selects the first entry
        /// whose Value, or failing that whose text, equals the given value.
        /// </summary>
        public new object SelectedValue
        {
            get { return base.SelectedItem is RadListDataItem item ? item.Value : base.SelectedItem; }
            set
            {
                for (int i = 0; i < base.Items.Count; i++)
                {
                    object entry = base.Items[i];
                    object entryValue = entry is RadListDataItem item ? item.Value : entry;
                    if (Equals(entryValue, value) || (value != null && string.Equals(GetItemText(entry), value.ToString(), StringComparison.Ordinal)))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>Raised for an entry's look; the combo box here draws its entries itself, so it is never raised.</summary>
        public event VisualListItemFormattingEventHandler VisualListItemFormatting;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
