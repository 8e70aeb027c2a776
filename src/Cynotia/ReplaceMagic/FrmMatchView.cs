/*
 * Shows the findings for one document. The caller passes the file path through setMatch, and the
 * Load handler puts that path in the label and fills the four list views from the shared MMain
 * collections. The Open Document button passes the label's text to Explorer. Errors during Load go
 * to the application log rather than to the user.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmMatchView
    {
        public FrmMatchView()
        {
            this.Activated += FrmMatchView_Activated;
            this.Initialized += FrmMatchView_Initialized;
            this.Load += FrmMatchView_Load;
            this.InitializeComponent();
        }
        private CMatch m_match;
        string filename;

        static FrmMatchView()
        {
            // Runs once before the first instance is created, so the Telerik type resolver
            // searches this assembly before any form controls are built.
            Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        /// <summary>
        /// This only stores the path. Load reads it once into the label, so call this before the
        /// form is shown.
        /// </summary>
        public void setMatch(string myFile)
        {
            this.filename = myFile;
        }

        private void FrmMatchView_Activated(object sender, EventArgs e)
        {
        }

        private void FrmMatchView_Initialized(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmMatchView_Load(object sender, EventArgs e)
        {
            this.Text = "Document Findings - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
            try
            {
                this.lblFilePath.Text = this.filename;
                string VarMatch;
                // mvPivot fills lstTables, whose column is titled "Pivot", and mvConnections fills
                // lstLinkSources. Each entry is turned into one row through Conversions.ToString.
                foreach (var VarCollection2 in MMain.mvHyperlinks)
                {
                    VarMatch = Conversions.ToString(VarCollection2);
                    this.lstHyperlinks.Items.Add(VarMatch);
                }
                foreach (var VarCollection2 in MMain.mvOLE)
                {
                    VarMatch = Conversions.ToString(VarCollection2);
                    this.lstOLELinks.Items.Add(VarMatch);
                }
                foreach (var VarCollection2 in MMain.mvPivot)
                {
                    VarMatch = Conversions.ToString(VarCollection2);
                    this.lstTables.Items.Add(VarMatch);
                }
                foreach (var VarCollection2 in MMain.mvConnections)
                {
                    VarMatch = Conversions.ToString(VarCollection2);
                    this.lstLinkSources.Items.Add(VarMatch);
                }
            }
            catch (Exception ex)
            {
                // If a failure happens partway through, the rows already added stay, and the form
                // still opens.
                ProjectData.SetProjectError(ex);
                var errmsg = ex;
                MMain.WriteToLog(errmsg.Message, "", "", "Document Findings - Load");
                ProjectData.ClearProjectError();
            }
        }

        private void RadButton1_Click(object sender, EventArgs e)
        {
            var strFile = this.lblFilePath.Text;
            strFile = Regex.Replace(strFile, "\\u00A0", " ");
            try
            {
                Process.Start("explorer", strFile);
            }
            catch (Exception ex)
            {
                // Launch failures are dropped with no log entry and no message.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }
}
