// Part of the stand-in for the UI library (used by its chart).
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The pages of the print settings dialog.</summary>
    public class PrintSettingsPages : TabControl
    {
        public TabPageCollection Pages
        {
            get { return this.TabPages; }
        }
    }
}
