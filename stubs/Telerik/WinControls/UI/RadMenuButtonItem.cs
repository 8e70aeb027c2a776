// Part of the stand-in for the UI library: a menu entry shown as a button.
namespace Telerik.WinControls.UI
{
    public class RadMenuButtonItem : RadMenuItemBase
    {
    }
}
