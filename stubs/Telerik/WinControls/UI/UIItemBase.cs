// Part of the stand-in for the UI library: the base of the items of list-like elements.
namespace Telerik.WinControls.UI
{
    public class UIItemBase : RadItem
    {
    }
}
