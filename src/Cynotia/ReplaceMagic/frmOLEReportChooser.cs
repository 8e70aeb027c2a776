/*
 * Lets the user pick one of four export formats and writes the rows of frmMain.gridOLELinks into
 * an Aspose.Cells workbook saved in that format. The four toggle handlers switch the other options
 * off whenever one is turned on, so btnSave_Click reads a single choice and maps it to a report
 * type from 1 to 4. That type picks both the save dialog filter and the save call. The grid's
 * first eleven columns are copied into a DataTable, which is imported below a block of run details
 * from MMain, then styled and saved. The chosen path is kept in ExportLocation so the link label,
 * shown only after a save succeeds, can open the file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;
using Telerik.WinControls;
using Enumerations = Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Export.HTML;
using Ookii.Dialogs;
using Aspose.Cells;
using Microsoft.VisualBasic;
using System.Text;
using System.Diagnostics.Eventing.Reader;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated]
    public class frmOLEReportChooser : RadForm
    {
        private System.ComponentModel.IContainer components;
        internal Telerik.WinControls.UI.RadGroupBox RadGroupBox1;
        internal Telerik.WinControls.UI.RadRadioButton chkExportToExcel;
        internal Telerik.WinControls.UI.RadRadioButton chkExportToCSV;
        internal Telerik.WinControls.UI.RadButton btnSave;
        internal Telerik.WinControls.UI.RadButton btnCancel;
        internal System.Windows.Forms.SaveFileDialog commDlgOpen;
        internal Telerik.WinControls.UI.RadProgressBar pbExport;
        internal Telerik.WinControls.UI.RadRadioButton chkExportToHTML;
        internal Telerik.WinControls.UI.RadRadioButton chkExportToPDF;
        internal System.Windows.Forms.LinkLabel lblExportLocation;
        /// <summary>
        /// Path picked in the last accepted save dialog; null until then. It is read only by the
        /// link label handler, and the label becomes visible only after a save finishes.
        /// </summary>
        private string ExportLocation;

        public frmOLEReportChooser()
        {
            // Handlers are attached before InitializeComponent; Load and Activated are raised
            // later, once the form is shown.
            Activated += frmReportViewSelector_Activated;

            Load += FrmHyperlinksReportChooser_Load;
            InitializeComponent();
        }
        static frmOLEReportChooser()
        {
            // Runs once per process, before the first instance is built, so the Telerik resolver
            // setting is in place before any Telerik control is created.
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components can be null when the designer added no container-owned components,
                // hence the check.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // In finally, so the base form is still disposed if disposing components throws.
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOLEReportChooser));
            this.RadGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblExportLocation = new System.Windows.Forms.LinkLabel();
            this.chkExportToHTML = new Telerik.WinControls.UI.RadRadioButton();
            this.chkExportToPDF = new Telerik.WinControls.UI.RadRadioButton();
            this.pbExport = new Telerik.WinControls.UI.RadProgressBar();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.chkExportToCSV = new Telerik.WinControls.UI.RadRadioButton();
            this.chkExportToExcel = new Telerik.WinControls.UI.RadRadioButton();
            this.commDlgOpen = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).BeginInit();
            this.RadGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToHTML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToPDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToCSV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RadGroupBox1
            // 
            this.RadGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox1.Controls.Add(this.lblExportLocation);
            this.RadGroupBox1.Controls.Add(this.chkExportToHTML);
            this.RadGroupBox1.Controls.Add(this.chkExportToPDF);
            this.RadGroupBox1.Controls.Add(this.pbExport);
            this.RadGroupBox1.Controls.Add(this.btnCancel);
            this.RadGroupBox1.Controls.Add(this.btnSave);
            this.RadGroupBox1.Controls.Add(this.chkExportToCSV);
            this.RadGroupBox1.Controls.Add(this.chkExportToExcel);
            this.RadGroupBox1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadGroupBox1.HeaderText = "Report View Selection";
            this.RadGroupBox1.Location = new System.Drawing.Point(3, 6);
            this.RadGroupBox1.Name = "RadGroupBox1";
            this.RadGroupBox1.Size = new System.Drawing.Size(472, 165);
            this.RadGroupBox1.TabIndex = 0;
            this.RadGroupBox1.Text = "Report View Selection";
            // 
            // lblExportLocation
            // 
            this.lblExportLocation.AutoSize = true;
            this.lblExportLocation.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblExportLocation.Location = new System.Drawing.Point(125, 114);
            this.lblExportLocation.Name = "lblExportLocation";
            this.lblExportLocation.Size = new System.Drawing.Size(214, 18);
            this.lblExportLocation.TabIndex = 14;
            this.lblExportLocation.TabStop = true;
            this.lblExportLocation.Text = "Open export file (click here)";
            this.lblExportLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblExportLocation_LinkClicked);
            // 
            // chkExportToHTML
            // 
            this.chkExportToHTML.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkExportToHTML.Location = new System.Drawing.Point(283, 55);
            this.chkExportToHTML.Name = "chkExportToHTML";
            this.chkExportToHTML.Size = new System.Drawing.Size(130, 20);
            this.chkExportToHTML.TabIndex = 9;
            this.chkExportToHTML.TabStop = false;
            this.chkExportToHTML.Text = "Export To HTML";
            this.chkExportToHTML.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkExportToHTML_ToggleStateChanged);
            // 
            // chkExportToPDF
            // 
            this.chkExportToPDF.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkExportToPDF.Location = new System.Drawing.Point(283, 29);
            this.chkExportToPDF.Name = "chkExportToPDF";
            this.chkExportToPDF.Size = new System.Drawing.Size(116, 20);
            this.chkExportToPDF.TabIndex = 8;
            this.chkExportToPDF.TabStop = false;
            this.chkExportToPDF.Text = "Export to PDF";
            this.chkExportToPDF.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkExportToPDF_ToggleStateChanged);
            // 
            // pbExport
            // 
            this.pbExport.Font = new System.Drawing.Font("Verdana", 10F);
            this.pbExport.Location = new System.Drawing.Point(9, 135);
            this.pbExport.Name = "pbExport";
            this.pbExport.Size = new System.Drawing.Size(452, 23);
            this.pbExport.TabIndex = 7;
            this.pbExport.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnCancel.Location = new System.Drawing.Point(246, 81);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(216, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnSave.Location = new System.Drawing.Point(10, 81);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(230, 24);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save Selection";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkExportToCSV
            // 
            this.chkExportToCSV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExportToCSV.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkExportToCSV.Location = new System.Drawing.Point(9, 55);
            this.chkExportToCSV.Name = "chkExportToCSV";
            this.chkExportToCSV.Size = new System.Drawing.Size(118, 20);
            this.chkExportToCSV.TabIndex = 1;
            this.chkExportToCSV.Text = "Export to CSV";
            this.chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkExportToCSV.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkExportToCSV_ToggleStateChanged);
            // 
            // chkExportToExcel
            // 
            this.chkExportToExcel.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkExportToExcel.Location = new System.Drawing.Point(9, 29);
            this.chkExportToExcel.Name = "chkExportToExcel";
            this.chkExportToExcel.Size = new System.Drawing.Size(125, 20);
            this.chkExportToExcel.TabIndex = 0;
            this.chkExportToExcel.TabStop = false;
            this.chkExportToExcel.Text = "Export to Excel";
            this.chkExportToExcel.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkExportToExcel_ToggleStateChanged);
            // 
            // frmOLEReportChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(477, 181);
            this.Controls.Add(this.RadGroupBox1);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(485, 211);
            this.MinimumSize = new System.Drawing.Size(485, 211);
            this.Name = "frmOLEReportChooser";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(485, 211);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmReportViewSelector";
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).EndInit();
            this.RadGroupBox1.ResumeLayout(false);
            this.RadGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToHTML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToPDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToCSV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExportToExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmReportViewSelector_Activated(object sender, EventArgs e)
        {
        }
        private void FrmHyperlinksReportChooser_Load(object sender, EventArgs e)
        {
            // Window title is built at load time from MMain.AppProductName and this assembly's
            // ProductVersion.
            this.Text = "OLE Links Export Selector - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
            // The link is hidden until an export has completed, because ExportLocation has no path
            // before then.
            lblExportLocation.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so Escape reaches this handler too.
            this.Close();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // get type of export selected
            int reportType;
            // The order of the checks sets precedence: CSV, then Excel, then HTML. PDF is never
            // tested directly. If no option is on, for example after the user turns CSV off, type
            // 4 (PDF) is chosen.
            if (chkExportToCSV.ToggleState == Enumerations.ToggleState.On)
            {
                reportType = 1;
            }
            else if (chkExportToExcel.ToggleState == Enumerations.ToggleState.On)
            {
                reportType = 2;
            }
            else if (chkExportToHTML.ToggleState == Enumerations.ToggleState.On)
            {
                reportType = 3;
            }
            else
            {
                reportType = 4;
            }

            // create export savefile dialog
            try
            {
                // A fresh dialog is made on each click. This local has the same name as the
                // designer field and hides it inside this method.
                SaveFileDialog commDlgOpen = new SaveFileDialog();

                // setup options for CSV export
                TxtSaveOptions csvExport = new TxtSaveOptions();
                // The CSV options are only passed to Save in case 1. The other formats ignore
                // them.
                csvExport.Separator = Convert.ToChar(";");
                // select the filter and the CSV encoding depending on export type

                switch (reportType)
                {
                    case 1:
                        {
                            // The comparison is case-sensitive, so only the exact value "ASCII"
                            // gives ASCII encoding. "ascii", or any other value, gives Unicode.
                            if (String.Compare(MMain.FileExportType, "ASCII", false) == 0)
                            {
                                csvExport.Encoding = System.Text.Encoding.ASCII;
                            }
                            else
                            {
                                csvExport.Encoding = System.Text.Encoding.Unicode;
                            }
                            commDlgOpen.Filter = "CSV files (*.csv)|*.csv";
                            break;
                        }
                    case 2:
                        {
                            commDlgOpen.Filter = "Excel files (*.xlsx)|*.xlsx";
                            break;
                        }
                    case 3:
                        {
                            commDlgOpen.Filter = "HTML files (*.html)|*.html";
                            break;
                        }
                    case 4:
                        {
                            commDlgOpen.Filter = "PDF files (*.pdf)|*.pdf";
                            break;
                        }

                    // reportType is always 1 to 4 after the chain above, so this branch is not
                    // taken.
                    default:
                        {
                            commDlgOpen.Filter = "Excel files (*.xlsx)|*.xlsx";
                            break;
                        }
                }
                // setup starting file name
                commDlgOpen.FileName = "ReplaceMagic - OLE Objects export";

                // Only a null grid reference stops the export. An empty grid still goes through,
                // giving a sheet with the run details and column headers but no data rows.
                if (Information.IsNothing(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks) == false)
                {
                    if (commDlgOpen.ShowDialog() == DialogResult.OK)
                    {
                        var fileNameExportLocation = commDlgOpen.FileName;
                        // Stored before the save. If the save throws, the link stays hidden
                        // because it was set invisible below.
                        ExportLocation = fileNameExportLocation;
                        var workBookOLE = new Workbook();
                        // Turns off Aspose's checks of Excel limits on cell content for this
                        // workbook.
                        workBookOLE.Settings.CheckExcelRestriction = false;

                        // Removing the default sheet makes "OLEObjects" the only sheet, at index
                        // 0, which the later Worksheets[0] calls rely on.
                        workBookOLE.Worksheets.Clear();

                        var workSheetOLE = workBookOLE.Worksheets.Add("OLEObjects");

                        var tblOLE = new DataTable("OLEObjects");
                        // Eleven string columns take their names from grid columns 0 to 10. A grid
                        // with fewer columns throws here, and the catch below reports it.
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[0].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[1].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[2].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[3].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[4].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[5].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[6].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[7].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[8].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[9].Name.ToString(), Type.GetType("System.String"));
                        tblOLE.Columns.Add(Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Columns[10].Name.ToString(), Type.GetType("System.String"));

                        // A row is prepared ahead. Each added row is followed by a new one so that
                        // no row object is reused. The last one made is never added.
                        var rowOLE = tblOLE.NewRow();

                        var noOfRows = Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Rows.Count;
                        var j = 0;
                        pbExport.Minimum = 0;
                        pbExport.Value1 = 0;
                        pbExport.Text = "";
                        // The bar runs from 0 to the row count, and Value1 reaches noOfRows on the
                        // last row.
                        pbExport.Maximum = noOfRows;
                        pbExport.Visible = true;
                        lblExportLocation.Visible = false;

                        foreach (var rowGrid in Cynotia.ReplaceMagic.My.MyProject.Forms.frmMain.gridOLELinks.Rows)
                        {
                            rowOLE[0] = rowGrid.Cells[0].Value;
                            rowOLE[1] = rowGrid.Cells[1].Value;
                            rowOLE[2] = rowGrid.Cells[2].Value;
                            rowOLE[3] = rowGrid.Cells[3].Value;
                            rowOLE[4] = rowGrid.Cells[4].Value;
                            rowOLE[5] = rowGrid.Cells[5].Value;
                            rowOLE[6] = rowGrid.Cells[6].Value;
                            rowOLE[7] = rowGrid.Cells[7].Value;
                            rowOLE[8] = rowGrid.Cells[8].Value;
                            rowOLE[9] = rowGrid.Cells[9].Value;
                            rowOLE[10] = rowGrid.Cells[10].Value;

                            tblOLE.Rows.Add(rowOLE);
                            rowOLE = tblOLE.NewRow();
                            j += 1;
                            pbExport.Text = j.ToString() + " out of " + noOfRows.ToString();
                            pbExport.Value1 = j;
                            // Pumps messages every 50 rows so the bar repaints. For 120 rows,
                            // DoEvents runs after rows 50 and 100.
                            if (j % 50 == 0)
                            {
                                Application.DoEvents();
                            }
                        }

                        // setup workbook worksheet to save output

                        workSheetOLE.Cells["A1"].PutValue("ReplaceMagic - OLE Objects export");
                        // Rows 1 to 3 hold the run details, and row 4 is left empty before the
                        // table at A5.
                        workSheetOLE.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                        workSheetOLE.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                        workSheetOLE.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                        workSheetOLE.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                        // Duration is the difference of MMain.EndProcessing and
                        // MMain.StartProcessing, formatted with ToString.
                        workSheetOLE.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                        // With true, the column names go in row 5 and the data starts at row 6.
                        workSheetOLE.Cells.ImportDataTable(tblOLE, true, "A5");
                        // put header in color
                        var headerStyle = workBookOLE.Worksheets[0].Cells.CreateRange("A5:K5");
                        var formatStyle = workBookOLE.CreateStyle();
                        formatStyle.Font.IsBold = true;
                        formatStyle.Pattern = BackgroundType.Solid;
                        formatStyle.ForegroundColor = Color.LightBlue;
                        headerStyle.SetStyle(formatStyle);
                        // setup orientation for export
                        workSheetOLE.PageSetup.Orientation = PageOrientationType.Landscape;
                        // autofit columns
                        workBookOLE.Worksheets[0].AutoFitColumns();

                        // DoEvents lets the new text paint before the save, which can take a
                        // while.
                        pbExport.Text = "Saving document, please wait!";
                        Application.DoEvents();
                        // Mirrors the first switch. Each type saves in the format its dialog
                        // filter offered.
                        switch (reportType)
                        {
                            case 1:
                                {
                                    // Only the CSV save uses csvExport, with its semicolon
                                    // separator and the encoding chosen above.
                                    workBookOLE.Save(fileNameExportLocation, csvExport);
                                    break;
                                }
                            case 2:
                                {
                                    workBookOLE.Save(fileNameExportLocation, new XlsSaveOptions(SaveFormat.Xlsx));
                                    break;
                                }
                            case 3:
                                {
                                    workBookOLE.Save(fileNameExportLocation, SaveFormat.Html);
                                    break;
                                }
                            case 4:
                                {
                                    workBookOLE.Save(fileNameExportLocation, SaveFormat.Pdf);
                                    break;
                                }
                            default:
                                {
                                    workBookOLE.Save(fileNameExportLocation, new XlsSaveOptions(SaveFormat.Xlsx));
                                    break;
                                }
                        }

                        pbExport.Text = "Done";

                        Application.DoEvents();

                        // The modal message appears while the bar still reads "Done". The bar is
                        // hidden only after it is dismissed.
                        Interaction.MsgBox("Export done!", MsgBoxStyle.Information, "ReplaceMagic - Export");

                        pbExport.Visible = false;
                        // The link is shown only on this success path, once ExportLocation holds a
                        // saved file.
                        lblExportLocation.Visible = true;
                        Application.DoEvents();
                    }
                }
                else
                {
                    // This is reached only when the grid reference is null, not when the grid has
                    // no rows.
                    Interaction.MsgBox("Nothing to export!", MsgBoxStyle.Exclamation, "Export notification");
                }
            }
            catch (Exception exp)
            {
                // Any failure in the dialog, table build or save ends here. The user sees a
                // generic message, and the exception text is logged under the OLEObjects export
                // context. SetProjectError and ClearProjectError bracket the handling for the
                // Visual Basic error state.
                ProjectData.SetProjectError(exp);
                var ex = exp;
                Interaction.MsgBox("Problem with export!", MsgBoxStyle.Exclamation, "Export issues");
                MMain.WriteToLog(ex.Message, "", "", "OLEObjects tab - Export Grid");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Styles a Telerik HTML export table caption: red background, white bold text at 200%
        /// size, with fixed caption text.
        /// </summary>
        private void exporter_HTMLTableCaptionFormatting(object sender, HTMLTableCaptionFormattingEventArgs e)
        {
            e.TableCaptionElement.Styles.Add("background-color", ColorTranslator.ToHtml(Color.Red));
            e.TableCaptionElement.Styles.Add("font-size", "200%");
            e.TableCaptionElement.Styles.Add("color", ColorTranslator.ToHtml(Color.White));
            e.TableCaptionElement.Styles.Add("font-weight", "bold");
            e.CaptionText = "My Table Caption";
        }
        /// <summary>
        /// Each toggle handler acts only when its own option turns on. Setting the others Off
        /// re-enters their handlers, which then do nothing, so there is no loop.
        /// </summary>
        private void chkExportToExcel_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToExcel.ToggleState == Enumerations.ToggleState.On)
            {
                chkExportToCSV.ToggleState = Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Enumerations.ToggleState.Off;
            }
        }
        /// <summary>
        /// Same rule for CSV. CSV starts on from the designer, so CSV is the default choice.
        /// </summary>
        private void chkExportToCSV_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToCSV.ToggleState == Enumerations.ToggleState.On)
            {
                chkExportToExcel.ToggleState = Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Same rule for PDF. If PDF is on, btnSave_Click reaches type 4 through its final else.
        /// </summary>
        private void chkExportToPDF_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToPDF.ToggleState == Enumerations.ToggleState.On)
            {
                chkExportToCSV.ToggleState = Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Enumerations.ToggleState.Off;
                chkExportToExcel.ToggleState = Enumerations.ToggleState.Off;
            }

        }

        /// <summary>
        /// Same rule for HTML, which the save handler checks after CSV and Excel.
        /// </summary>
        private void chkExportToHTML_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToHTML.ToggleState == Enumerations.ToggleState.On)
            {
                chkExportToCSV.ToggleState = Enumerations.ToggleState.Off;
                chkExportToExcel.ToggleState = Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Enumerations.ToggleState.Off;
            }

        }

        private void lblExportLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The path is wrapped in quotes so a path with spaces stays one argument. Explorer
            // then opens the file with its associated program.
            System.Diagnostics.Process.Start("explorer.exe", "\"" + ExportLocation + "\"");
        }
    }
}
