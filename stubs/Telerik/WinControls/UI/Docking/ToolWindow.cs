// Part of the stand-in for the UI library: a tool window of a dock.
namespace Telerik.WinControls.UI.Docking
{
    public class ToolWindow : DockWindow
    {
        public ToolWindow(string text)
        {
            Text = text;
        }

        public override DockType DockType => DockType.ToolWindow;
    }
}
