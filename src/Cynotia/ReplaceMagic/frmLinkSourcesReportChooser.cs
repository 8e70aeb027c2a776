/*
 * Lets the user export the main form's link-sources grid to CSV, Excel, HTML or PDF. Four radio
 * buttons pick the format, and each one turns the other three off when it is switched on. The Save
 * button maps the choice to a number from 1 to 4, which drives both the save-dialog filter and the
 * Aspose save call. The grid's first twelve columns are copied row by row into a string DataTable,
 * then imported under a small header block into one worksheet and written to the chosen file while
 * a progress bar counts rows. The saved path is kept so the link label, shown only after a
 * successful export, can open it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Aspose.Cells;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic
{
    public partial class frmLinkSourcesReportChooser : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Path of the last file chosen in btnSave_Click and read by lblExportLocation_LinkClicked.
        /// It stays null until an export gets past the save dialog.
        /// </summary>
        private string ExportLocation;
        public frmLinkSourcesReportChooser()
        {
            Activated += frmReportViewSelector_Activated;
            Load += FrmHyperlinksReportChooser_Load;
            InitializeComponent();
        }

        static frmLinkSourcesReportChooser()
        {
            // Runs once, before the first instance constructor, and so before InitializeComponent
            // creates any Rad controls.
            Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        private void frmReportViewSelector_Activated(object sender, EventArgs e)
        {
        }

        private void FrmHyperlinksReportChooser_Load(object sender, EventArgs e)
        {
            // The link label stays hidden on load because ExportLocation holds no file yet.
            Text = "Link Sources Export Selector - " + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";
            lblExportLocation.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Format code: 1 CSV, 2 Excel, 3 HTML, 4 PDF. The checks run in that order and PDF is
            // the fallback, so 4 is chosen whenever none of the first three buttons is on.
            int select1;
            if (chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                select1 = 1;
            else if (chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                select1 = 2;
            else if (chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                select1 = 3;
            else
                select1 = 4;

            try
            {
                var dlgSaveFile = new SaveFileDialog();
                // Semicolon-separated text options; only the CSV save uses them.
                var opts = new TxtSaveOptions();
                opts.Separator = System.Convert.ToChar(";");
                switch (select1)
                {
                    case 1: // CSV
                        {
                            // Only the exact value "ASCII" selects ASCII; any other value,
                            // including null, selects UTF-16 (Encoding.Unicode).
                            if (MMain.FileExportType ==
                                "ASCII") // we need to use ascii!
                                opts.Encoding = Encoding.ASCII; // do not change!!!!!
                            else
                                opts.Encoding = Encoding.Unicode; // do not change!!!!!
                            dlgSaveFile.Filter = "CSV files (*.csv)|*.csv";
                            break;
                        }
                    case 2: // excel
                        {
                            dlgSaveFile.Filter = "Excel files (*.xlsx)|*.xlsx";
                            break;
                        }
                    case 3: // HMTL
                        {
                            dlgSaveFile.Filter = "HTML files (*.html)|*.html";
                            break;
                        }
                    case 4: // PDF
                        {
                            dlgSaveFile.Filter = "PDF files (*.pdf)|*.pdf";
                            break;
                        }
                    default:
                        {
                            // excel
                            dlgSaveFile.Filter = "Excel files (*.xlsx)|*.xlsx";
                            break;
                        }
                }

                dlgSaveFile.FileName = "ReplaceMagic - Link Sources export";
                // A null grid ends with a notice. An empty grid still passes and produces a file
                // that holds only the header block and the column-name row.
                if (!ReferenceEquals(My.MyProject.Forms.frmMain.gridLinkSources, null))
                {
                    // Cancelling the dialog writes nothing and leaves the progress bar and link
                    // label as they were.
                    if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                    {
                        string mySaveFile = dlgSaveFile.FileName;
                        ExportLocation = mySaveFile;
                        var wb = new Aspose.Cells.Workbook();
                        // Turns off Aspose's enforcement of Excel limits on the workbook, so long
                        // cell text is not rejected.
                        wb.Settings.CheckExcelRestriction = false;
                        // Clearing first leaves the added sheet as the only one, so Worksheets[0]
                        // below is ws.
                        wb.Worksheets.Clear();
                        Worksheet ws = wb.Worksheets.Add("LinkSources");
                        var dt1 = new DataTable("LinkSources");
                        // The grid must have at least twelve columns. Their Name values become the
                        // DataTable column names, all typed as string, and later form the header
                        // row at A5.
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[0].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[1].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[2].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[3].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[4].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[5].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[6].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[7].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[8].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[9].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[10].Name.ToString(), Type.GetType("System.String"));
                        dt1.Columns.Add(My.MyProject.Forms.frmMain.gridLinkSources.Columns[11].Name.ToString(), Type.GetType("System.String"));
                        // One pending row is filled per grid row. After Rows.Add a fresh NewRow is
                        // needed, because a row already in the table cannot be added again.
                        DataRow dr1 = dt1.NewRow();
                        int gridcount = My.MyProject.Forms.frmMain.gridLinkSources.Rows.Count;
                        int gridcounter = 0;
                        pbExport.Minimum = 0;
                        pbExport.Value1 = 0;
                        pbExport.Text = "";
                        // Maximum equals the grid row count, so the bar is full exactly at the
                        // last row.
                        pbExport.Maximum = gridcount;
                        pbExport.Visible = true;
                        lblExportLocation.Visible = false;
                        foreach (Telerik.WinControls.UI.GridViewRowInfo item in My.MyProject.Forms.frmMain.gridLinkSources.Rows)
                        {
                            dr1[0] = item.Cells[0].Value;
                            // When the global flag is set, only columns 1 to 3 are converted to
                            // text and passed through CTextHelper.RemoveIllegalXMLCharacters;
                            // every other column is copied as its raw cell value.
                            if (MMain.InvalidXMLCharacters)
                            {
                                dr1[1] = CTextHelper.RemoveIllegalXMLCharacters(Conversions.ToString(item.Cells[1].Value));
                                dr1[2] = CTextHelper.RemoveIllegalXMLCharacters(Conversions.ToString(item.Cells[2].Value));
                                dr1[3] = CTextHelper.RemoveIllegalXMLCharacters(Conversions.ToString(item.Cells[3].Value));
                            }
                            else
                            {
                                dr1[1] = item.Cells[1].Value;
                                dr1[2] = item.Cells[2].Value;
                                dr1[3] = item.Cells[3].Value;
                            }

                            dr1[4] = item.Cells[4].Value;
                            dr1[5] = item.Cells[5].Value;
                            dr1[6] = item.Cells[6].Value;
                            dr1[7] = item.Cells[7].Value;
                            dr1[8] = item.Cells[8].Value;
                            dr1[9] = item.Cells[9].Value;
                            dr1[10] = item.Cells[10].Value;
                            dr1[11] = item.Cells[11].Value;

                            dt1.Rows.Add(dr1);
                            dr1 = dt1.NewRow();
                            // Adds one to the counter, e.g. 41 becomes 42. The checked conversion
                            // makes an overflow throw into the catch below instead of wrapping.
                            gridcounter = checked((int)Math.Round(Conversion.Val(gridcounter) + 1d));
                            // Shows text such as "42 out of 120".
                            pbExport.Text = gridcounter.ToString() + " out of " + gridcount.ToString();
                            pbExport.Value1 = gridcounter;
                            // Pumps UI messages every 50 rows, e.g. after rows 50 and 100 of 120,
                            // so the bar repaints during long exports.
                            if ((gridcounter % 50) == 0)
                                Application.DoEvents();
                        }

                        // The header block fills rows 1 to 3 and row 4 stays empty. In CSV output
                        // these lines come before the data as well.
                        ws.Cells["A1"].PutValue("ReplaceMagic - Link Sources export");
                        ws.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                        ws.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                        ws.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                        ws.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                        ws.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                        // true writes the column names as the first imported row, so A5 holds the
                        // headers and the data starts at A6.
                        ws.Cells.ImportDataTable(dt1, true, "A5");
                        // A5:L5 spans exactly the twelve imported columns.
                        Range objRange = wb.Worksheets[0].Cells.CreateRange("A5:L5"); // Select A5:L5
                        Style objStyle = wb.CreateStyle();
                        objStyle.Font.IsBold = true;
                        objStyle.Pattern = BackgroundType.Solid;
                        objStyle.ForegroundColor = Color.LightBlue;
                        objRange.SetStyle(objStyle);
                        ws.PageSetup.Orientation = Aspose.Cells.PageOrientationType.Landscape;
                        wb.Worksheets[0].AutoFitColumns();
                        pbExport.Text = "Saving document, please wait!";
                        Application.DoEvents();
                        // Uses the same codes as the filter switch, so the file format matches the
                        // extension offered in the dialog.
                        switch (select1)
                        {
                            case 1: // CSV
                                {
                                    // Applies the chosen encoding and the semicolon separator.
                                    wb.Save(mySaveFile, opts);
                                    break;
                                }
                            case 2: // excel
                                {
                                    wb.Save(mySaveFile, new XlsSaveOptions(SaveFormat.Xlsx));
                                    break;
                                }
                            case 3: // HMTL
                                {
                                    wb.Save(mySaveFile, SaveFormat.Html);
                                    break;
                                }
                            case 4: // PDF
                                {
                                    wb.Save(mySaveFile, SaveFormat.Pdf);
                                    break;
                                }
                            default:
                                {
                                    // excel
                                    wb.Save(mySaveFile, new XlsSaveOptions(SaveFormat.Xlsx));
                                    break;
                                }
                        }

                        pbExport.Text = "Done";
                        Application.DoEvents();
                        Interaction.MsgBox("Export done!", Constants.vbInformation, "ReplaceMagic - Export");
                        pbExport.Visible = false;
                        // Shown only here, after a save that did not throw, so ExportLocation
                        // names a written file.
                        lblExportLocation.Visible = true;
                        Application.DoEvents();
                    }
                }
                else
                {
                    Interaction.MsgBox("Nothing to export!", Constants.vbExclamation, "Export notification");
                }
            }
            catch (Exception ex)
            {
                // Any exception in the whole export lands here. Only its message is logged, under
                // the link-sources export tag.
                Interaction.MsgBox("Problem with export!", Constants.vbExclamation, "Export issues");
                MMain.WriteToLog(ex.Message, "", "", "LinkSources tab - Export Grid");
            }
        }

        private void exporter_HTMLTableCaptionFormatting(object sender, Telerik.WinControls.UI.Export.HTML.HTMLTableCaptionFormattingEventArgs e)
        {
            // Telerik HTML export caption hook: red background, white bold text at double size,
            // and a fixed caption text.
            e.TableCaptionElement.Styles.Add("background-color", ColorTranslator.ToHtml(Color.Red));
            e.TableCaptionElement.Styles.Add("font-size", "200%");
            e.TableCaptionElement.Styles.Add("color", ColorTranslator.ToHtml(Color.White));
            e.TableCaptionElement.Styles.Add("font-weight", "bold");
            e.CaptionText = "My Table Caption";
        }

        private void chkExportToExcel_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // Switching this button on turns the other three off; switching it off changes
                // nothing. The next three handlers follow the same pattern, so at most one format
                // stays on.
                chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        private void chkExportToCSV_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        private void chkExportToPDF_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToPDF.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        private void chkExportToHTML_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        private void lblExportLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the saved path to Explorer as its argument. ExportLocation is always set
            // before the label becomes visible.
            Process.Start("explorer.exe", ExportLocation);
        }
    }
}
