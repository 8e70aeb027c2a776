// Part of the stand-in for the UI library (used by the diagram's toolbox): the element of a list view entry in the icons view.
namespace Telerik.WinControls.UI
{
    public class IconListViewVisualItem : BaseListViewVisualItem
    {
    }
}
