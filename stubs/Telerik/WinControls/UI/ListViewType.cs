// Part of the stand-in for the UI library (used by the diagram's toolbox): how a list view lays out its entries.
namespace Telerik.WinControls.UI
{
    public enum ListViewType
    {
        ListView,
        IconsView,
        DetailsView
    }
}
