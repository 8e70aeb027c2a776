// Part of the stand-in for the UI library (used by its chart).
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The settings of a print document, one tab page per group of settings (page setup first).</summary>
    public class PrintSettingsDialog : Form
    {
        private readonly PrintSettingsPages pageView = new PrintSettingsPages();

        public PrintSettingsDialog(RadPrintDocument document)
        {
            this.Document = document;
            this.Text = "Print Settings";
            this.pageView.Dock = DockStyle.Fill;
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.SelectedObject = document.DefaultPageSettings;
            TabPage page = new TabPage("Page Setup");
            page.Controls.Add(grid);
            this.pageView.TabPages.Add(page);
            this.Controls.Add(this.pageView);
        }

        public RadPrintDocument Document { get; private set; }

        public string ThemeName { get; set; }

        public PrintSettingsPages PageView
        {
            get { return this.pageView; }
        }
    }
}
