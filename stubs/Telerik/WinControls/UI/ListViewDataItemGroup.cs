// Part of the stand-in for the UI library (used by the diagram's toolbox): a group header entry of a list view.
namespace Telerik.WinControls.UI
{
    public class ListViewDataItemGroup : ListViewDataItem
    {
        public ListViewDataItemGroup() { }

        public ListViewDataItemGroup(string text) : base(text) { }
    }
}
