// Part of the stand-in for the UI library: a panel that scrolls the controls of its inner container.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadScrollablePanel : Panel
    {
        public RadScrollablePanel()
        {
            AutoScroll = true;
            PanelContainer = new RadScrollablePanelContainer(this);
            Controls.Add(PanelContainer);
        }

        public RadScrollablePanelContainer PanelContainer { get; }
    }
}
