/*
 * Print settings dialog for PDF documents; both constructors defer to the base dialog, and after
 * loading it collapses the first page's tab and opens on the second page.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.Windows.Forms;

    public class PdfPrintSettingsDialog : PrintSettingsDialog
    {
        public PdfPrintSettingsDialog(RadPrintDocument document) : base(document)
        {
        }

        public PdfPrintSettingsDialog()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.radPageView1.Pages[0].Item.Visibility = ElementVisibility.Collapsed;
            this.radPageView1.SelectedPage = this.radPageView1.Pages[1];
        }
    }
}
