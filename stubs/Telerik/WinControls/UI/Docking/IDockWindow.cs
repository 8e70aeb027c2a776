// Part of the stand-in for the UI library: a window that can be docked.
namespace Telerik.WinControls.UI.Docking
{
    public interface IDockWindow
    {
        string Text { get; }

        RadDock DockManager { get; }
    }
}
