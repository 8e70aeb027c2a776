// Part of the stand-in for the UI library: a menu entry that may show a check mark.
namespace Telerik.WinControls.UI
{
    public class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }

        public RadMenuItem(string text)
        {
            Text = text;
        }

        public bool IsChecked { get; set; }
    }
}
