// Part of the stand-in for the UI library: the base of the invisible elements that only lay out their children.
namespace Telerik.WinControls.Layouts
{
    public class LayoutPanel : RadElement
    {
        public LayoutPanel()
        {
            this.ShouldHandleMouseInput = false;
        }
    }
}
