// Part of the stand-in for the UI library: a list entry with a check box.
namespace Telerik.WinControls.UI
{
    public class RadCheckedListDataItem : RadListDataItem
    {
        public RadCheckedListDataItem(string text) : base(text) { }

        public bool Checked { get; set; }

        /// <summary>The text the item was shown with.</summary>
        public string CachedText => Text;
    }
}
