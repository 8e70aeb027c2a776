// Part of the stand-in for the UI library: small rules about dock states and windows.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public static class DockHelper
    {
        public static AllowedDockState GetAllowedDockState(DockState state)
        {
            switch (state)
            {
                case DockState.Docked: return AllowedDockState.Docked;
                case DockState.TabbedDocument: return AllowedDockState.TabbedDocument;
                case DockState.AutoHide: return AllowedDockState.AutoHide;
                case DockState.Floating: return AllowedDockState.Floating;
                default: return AllowedDockState.Hidden;
            }
        }

        /// <summary>The dock windows of the dock under the container.</summary>
        public static List<DockWindow> GetDockWindows(Control container, bool recurse, RadDock dockManager)
        {
            return container.GetChildControls<DockWindow>(recurse).Where(w => w.DockManager == dockManager).ToList();
        }
    }
}
