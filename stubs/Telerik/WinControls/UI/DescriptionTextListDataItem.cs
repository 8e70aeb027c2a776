// Part of the stand-in for the UI library: a drop-down entry with a second line of description.
namespace Telerik.WinControls.UI
{
    public class DescriptionTextListDataItem : RadListDataItem
    {
        public string DescriptionText { get; set; }
    }
}
