// Part of the stand-in for the UI library: a drop-down list element and the settings the designer
// writes for it; a click opens a menu of its items, and picking one selects it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadDropDownListElement : LightVisualElement, ISupportInitialize
    {
        public RadListDataItemCollection Items { get; } = new RadListDataItemCollection();

        public int ArrowButtonMinWidth { get; set; }
        public object AutoCompleteAppend { get; set; }
        public object AutoCompleteDataSource { get; set; }
        public object AutoCompleteSuggest { get; set; }
        /// <summary>
        /// Only stored here: in the library, a DataSource with these members fills Items with bound
        /// entries, but setting them here leaves Items unchanged.
        /// </summary>
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public object DefaultValue { get; set; }
        public RadEasingType DropDownAnimationEasing { get; set; }
        public bool DropDownAnimationEnabled { get; set; }
        public string EditableElementText { get; set; }
        public RadDropDownListElement EditorElement { get; set; }
        public object EditorManager { get; set; }
        /// <summary>
        /// Only stored here: in the library, a filter hides the entries it rejects, but here Items
        /// and the menu always show every entry.
        /// </summary>
        public object Filter { get; set; }
        public string FilterExpression { get; set; }
        public bool Focusable { get; set; }
        public string FormatString { get; set; }
        public bool FormattingEnabled { get; set; }
        public int ItemHeight { get; set; }
        public int MaxDropDownItems { get; set; }
        public int MaxLength { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public object NullValue { get; set; }
        public int OwnerOffset { get; set; }
        public bool ShowImageInEditorArea { get; set; }
        public SortStyle SortStyle { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// Never raised here, while the library raises it for the visual items it shows in its
        /// list.
        /// </summary>
        public event System.EventHandler<VisualItemFormattingEventArgs> VisualItemFormatting;

        public bool AutoSizeItems { get; set; }

        public RadDropDownStyle DropDownStyle { get; set; }

        private RadListDataItem selectedItem;

        /// <summary>Raised after the selected entry changes.</summary>
        public event Telerik.WinControls.UI.Data.PositionChangedEventHandler SelectedIndexChanged;

        /// <summary>The selected entry; its text is shown.</summary>
        public RadListDataItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem == value)
                {
                    return;
                }

                selectedItem = value;
                Text = value == null ? string.Empty : value.Text;
                SelectedIndexChanged?.Invoke(this, new Telerik.WinControls.UI.Data.PositionChangedEventArgs(SelectedIndex));
            }
        }

        /// <summary>The selected entry's position in Items, -1 for none.</summary>
        public int SelectedIndex
        {
            get { return selectedItem == null ? -1 : Items.IndexOf(selectedItem); }
            set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }
        }

        public object SelectedValue
        {
            get { return SelectedItem?.Value; }
            set { SelectedItem = System.Linq.Enumerable.FirstOrDefault(Items, i => Equals(i.Value, value)); }
        }

        /// <summary>The menu of items the last click opened (tests pick from it).</summary>
        internal ContextMenuStrip DropDown { get; private set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var control = ElementTree?.Control;
            if (control == null || Items.Count == 0)
            {
                return;
            }

            DropDown = new ContextMenuStrip();
            foreach (RadListDataItem item in Items)
            {
                RadListDataItem picked = item;
                DropDown.Items.Add(item.Text, null, (s, args) => SelectedItem = picked);
            }

            var bounds = ControlBoundingRectangle;
            DropDown.Show(control, new System.Drawing.Point(bounds.Left, bounds.Bottom));
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
