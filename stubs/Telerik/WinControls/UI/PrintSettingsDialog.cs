// Part of the stand-in for the UI library (used by its chart and PDF viewer).
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The settings of a print document, one page per group of settings (the document's format, then page setup).</summary>
    public class PrintSettingsDialog : Form
    {
        private readonly PrintSettingsPages pageView = new PrintSettingsPages();

        public PrintSettingsDialog()
            : this(new RadPrintDocument())
        {
        }

        public PrintSettingsDialog(RadPrintDocument document)
        {
            this.Document = document;
            this.Text = "Print Settings";
            this.pageView.Dock = DockStyle.Fill;
            this.pageView.Controls.Add(NewPage("Format", document));
            this.pageView.Controls.Add(NewPage("Page Setup", document.DefaultPageSettings));
            this.Controls.Add(this.pageView);
        }

        public RadPrintDocument Document { get; private set; }

        public string ThemeName { get; set; }

        public PrintSettingsPages PageView
        {
            get { return this.pageView; }
        }

        protected PrintSettingsPages radPageView1
        {
            get { return this.pageView; }
        }

        private static RadPageViewPage NewPage(string text, object settings)
        {
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.SelectedObject = settings;
            RadPageViewPage page = new RadPageViewPage();
            page.Text = text;
            page.Controls.Add(grid);
            return page;
        }
    }
}
