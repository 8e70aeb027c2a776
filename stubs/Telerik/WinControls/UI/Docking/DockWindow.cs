// Part of the stand-in for the UI library: a window that lives in a tab strip of a dock: docked, tabbed among documents or floating.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public abstract class DockWindow : Panel, IDockWindow
    {
        public DockTabStrip DockTabStrip => Parent as DockTabStrip;

        public DockTabStrip TabStrip => DockTabStrip;

        public RadDock DockManager => DockTabStrip?.DockManager;

        public abstract DockType DockType { get; }

        /// <summary>The states the window may be put in.</summary>
        public AllowedDockState AllowedDockState { get; set; } = AllowedDockState.All;

        public Size DefaultFloatingSize { get; set; } = FloatingWindow.DefaultFloatingSize;

        /// <summary>The floating window the window is in, if any.</summary>
        public FloatingWindow FloatingParent => FindForm() as FloatingWindow;
    }
}
