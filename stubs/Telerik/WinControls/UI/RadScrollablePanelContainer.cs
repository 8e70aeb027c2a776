// Part of the stand-in for the UI library: the inner container of a scrollable panel; it grows to its controls so the panel can scroll them.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadScrollablePanelContainer : Panel
    {
        public RadScrollablePanelContainer(RadScrollablePanel parentPanel)
        {
            ParentPanel = parentPanel;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public RadScrollablePanel ParentPanel { get; }
    }
}
