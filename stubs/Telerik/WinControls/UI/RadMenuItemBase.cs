// Part of the stand-in for the UI library: an entry of a menu, which may hold entries of its own.
namespace Telerik.WinControls.UI
{
    public class RadMenuItemBase : RadButtonElement
    {
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
    }
}
