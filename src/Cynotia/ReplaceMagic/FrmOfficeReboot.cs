/*
 * A notice that closes itself. Load sets the product name and version, clears the summary and
 * starts a 50 ms timer, and the first tick closes the form. Load empties the summary, so anything
 * appended before the form loads is lost.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmOfficeReboot
    {
        static FrmOfficeReboot()
        {
            Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        private void FrmOfficeReboot_Load(object sender, EventArgs e)
        {
            this.Text = "Office Restart - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
            this.lblProductName.Text = MMain.AppProductName;
            this.lblVersion.Text = "Version " + this.ProductVersion;
            this.lblSummary.Text = "";
            this.Timer1.Interval = 50;
            this.Timer1.Enabled = true;
        }

        public void setWarning(string str)
        {
            this.lblWarning.Text = str;
        }

        public void appendWarning(string str)
        {
            // Adds text with no separator, while appendToSummary ends every entry with CRLF.
            this.lblWarning.Text = this.lblWarning.Text + str;
        }

        public void appendToSummary(string str)
        {
            this.lblSummary.Text = this.lblSummary.Text + str + "\r\n";
        }

        private void Timer1_Timer()
        {
            this.Close();
        }
    }
}
