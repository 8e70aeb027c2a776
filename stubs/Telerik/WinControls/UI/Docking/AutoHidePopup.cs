// Part of the stand-in for the UI library: the pop-up that shows an auto-hidden window.
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public class AutoHidePopup : Form
    {
        public AutoHidePopup(RadDock dockManager)
        {
            DockManager = dockManager;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
        }

        public RadDock DockManager { get; }
    }
}
