/*
 * Shows the shared list MMain.myTSCActiveDocuments in a read-only grid and lets the user stop one
 * queued document by double-clicking its row. Load and RefreshGrid bind the grid only when that
 * list exists and has items, then LoadGridActiveDocuments renames the headers and sizes the
 * columns. A double-click strips non-breaking spaces from the first cell, stops the matching
 * threads, rebinds the grid and records the document as a bad file. Column widths are recomputed
 * from SplitPanel2's width on every form resize.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic;

public partial class FrmActiveDocuments : global::Telerik.WinControls.UI.RadForm
{
    public FrmActiveDocuments()
    {
        Load += new System.EventHandler(FrmActiveDocuments_Load);
        Resize += new System.EventHandler(FrmActiveDocuments_Resize);
        InitializeComponent();
    }

    private void FrmActiveDocuments_Load(object sender, System.EventArgs e)
    {
        Text = "Active Documents - " + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";

        SplitPanel1.SplitPanelElement.Children[1].Visibility = global::Telerik.WinControls.ElementVisibility.Collapsed;
        SplitPanel2.SplitPanelElement.Children[1].Visibility = global::Telerik.WinControls.ElementVisibility.Collapsed;
        SplitPanel3.SplitPanelElement.Children[1].Visibility = global::Telerik.WinControls.ElementVisibility.Collapsed;
        SplitPanel4.SplitPanelElement.Children[1].Visibility = global::Telerik.WinControls.ElementVisibility.Collapsed;
        SplitPanel5.SplitPanelElement.Children[1].Visibility = global::Telerik.WinControls.ElementVisibility.Collapsed;
        SplitPanel4.Visible = true;
        SplitPanel5.Visible = true;
        // A null or empty list leaves the grid unbound, so it has no columns and
        // LoadGridActiveDocuments is skipped.
        if (MMain.myTSCActiveDocuments is not null && MMain.myTSCActiveDocuments.Count > 0)
        {
            gridActiveDocuments.MasterTemplate.ShowFilteringRow = false;
            gridActiveDocuments.EnableFiltering = MMain.EnableFiltering;
            gridActiveDocuments.MasterTemplate.EnableFiltering = MMain.EnableFiltering;
            gridActiveDocuments.ShowFilteringRow = MMain.EnableFiltering;
            gridActiveDocuments.DataSource = MMain.myTSCActiveDocuments;
            LoadGridActiveDocuments();
        }
    }

    private void btnClose_Click(object sender, System.EventArgs e)
    {
        My.MyProject.Forms.frmMain.btnFDActiveDocuments.Enabled = true;
        // Hides instead of closing, so the instance and its grid stay alive for the next show; the
        // main form's button is re-enabled first.
        Hide();
    }

    private void btnRefresh_Click(object sender, System.EventArgs e)
    {
        // DoEvents lets the button repaint with the new text before the rebind blocks the UI
        // thread.
        btnRefresh.Text = "Loading...";
        System.Windows.Forms.Application.DoEvents();
        RefreshGrid();
        btnRefresh.Text = "Refresh";
        System.Windows.Forms.Application.DoEvents();
    }

    public void RefreshGrid()
    {
        // Clearing the source first forces a full rebind, and leaves the grid empty when the list
        // is now null or empty.
        gridActiveDocuments.DataSource = null;
        if (MMain.myTSCActiveDocuments is not null)
            if (MMain.myTSCActiveDocuments.Count > 0)
            {
                gridActiveDocuments.MasterTemplate.ShowFilteringRow = false;
                gridActiveDocuments.EnableFiltering = MMain.EnableFiltering;
                gridActiveDocuments.MasterTemplate.EnableFiltering = MMain.EnableFiltering;
                gridActiveDocuments.ShowFilteringRow = MMain.EnableFiltering;
                gridActiveDocuments.DataSource = MMain.myTSCActiveDocuments;
                LoadGridActiveDocuments();
            }
    }

    private void gridActiveDocuments_CellDoubleClick(object sender, global::Telerik.WinControls.UI.GridViewCellEventArgs e)
    {
        // A row's ToString returns its type name unless overridden, so only rows whose text equals
        // the data-row type name pass; clicks on other row kinds do nothing.
        if (string.CompareOrdinal(e.Row.ToString(), "Telerik.WinControls.UI.GridViewDataRowInfo") == 0)
        {
            // Reads CurrentRow rather than e.Row; U+00A0 becomes a plain space for the thread
            // lookup, and the call below turns spaces back into U+00A0, so "a b" stored with a
            // non-breaking space is killed as "a b".
            var filename = global::System.Text.RegularExpressions.Regex.Replace(Conversions.ToString(gridActiveDocuments.CurrentRow.Cells[0].Value), @"[\u00A0]", " ");
            MMain.KillSingleRunningThreads(filename);
            RefreshGrid();
            //This also adds a new record in the bad processed documents 
            MMain.BadFilesAdding(filename.Replace(" ", Conversions.ToString(Strings.Chr(160))), "Document processing manually stopped", "", "n.a");
        }
    }

    private void LoadGridActiveDocuments()
    {
        // A missing column name throws here, and the catch leaves headers and widths as they were.
        try
        {
            gridActiveDocuments.Columns["Filename"].HeaderText = "Document name";
            gridActiveDocuments.Columns["InsertTimestamp"].HeaderText = "Running since";
            gridActiveDocuments.Columns["Owner"].HeaderText = "Document owner";
            gridActiveDocumentsResize(gridActiveDocuments);
        }
        catch (Exception ex)
        {
        }
    }

    private void gridActiveDocumentsResize(global::Telerik.WinControls.UI.RadGridView radGrid)
    {
        // Width is panel width minus 25, split 50/30/20; for 809 that gives 784, then 392, 235 and
        // 157. Columns past the third keep their width.
        int total = Convert.ToInt32(System.Math.Round((double)Conversion.Int(SplitPanel2.Width - 25), 0));
        for (int c = 0, loopTo = checked(radGrid.Columns.Count - 1); c <= loopTo; c++)
            switch (c)
            {
                case 0:
                    {
                        radGrid.Columns[c].Width = checked((int)System.Math.Round(total * 0.5));
                        break;
                    }

                case 1:
                    {
                        radGrid.Columns[c].Width = checked((int)System.Math.Round(total * 0.3));
                        break;
                    }

                case 2:
                    {
                        radGrid.Columns[c].Width = checked((int)System.Math.Round(total * 0.2));
                        break;
                    }
            }
    }

    private void FrmActiveDocuments_Resize(object sender, System.EventArgs e)
    {
        gridActiveDocumentsResize(gridActiveDocuments);
    }
}
