// Part of the stand-in for the UI library's PDF viewer: a line between menu entries.
namespace Telerik.WinControls.UI
{
    public class RadMenuSeparatorItem : RadMenuItemBase
    {
    }
}
