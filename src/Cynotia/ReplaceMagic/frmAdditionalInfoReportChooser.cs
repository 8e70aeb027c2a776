/*
 * Exports the additional-info grid on the main form to a CSV, Excel, HTML or PDF file. Four toggle
 * buttons act as a single choice: each handler turns the other three off when its own button comes
 * on. On save, the chosen format sets the dialog filter, and the first three cells of every grid
 * row are copied into a DataTable. That table is placed under a header block in an Aspose
 * workbook, which is then saved in the chosen format. The saved path is kept in ExportLocation so
 * the link label can open it afterwards.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Aspose.Cells;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;
using Telerik.WinControls.UI.Export.HTML;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public class frmAdditionalInfoReportChooser : RadForm
    {
        private IContainer components;
        private RadGroupBox _RadGroupBox1;
        private RadRadioButton _chkExportToExcel;
        private RadRadioButton _chkExportToCSV;
        private RadButton _btnSave;
        private RadButton _btnCancel;
        private SaveFileDialog _commDlgOpen;
        private RadProgressBar _pbExport;
        private RadRadioButton _chkExportToHTML;
        private RadRadioButton _chkExportToPDF;
        private LinkLabel _lblExportLocation;

        /// <summary>
        /// Runs once for the type, before the first instance is built, so the Telerik type resolver
        /// setting is in place before any Rad control is created.
        /// </summary>
        static frmAdditionalInfoReportChooser()
        {
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        /// <summary>
        /// Load and Activated are hooked here on the form itself. Child control events are hooked
        /// later, when InitializeComponent assigns each control through its property setter.
        /// </summary>
        public frmAdditionalInfoReportChooser()
        {
            Activated += new EventHandler(frmReportViewSelector_Activated);
            Load += new EventHandler(FrmHyperlinksReportChooser_Load);
            InitializeComponent();
        }

        /// <summary>
        /// The finally block makes sure base.Dispose still runs if disposing the component
        /// container throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// CSV starts checked, so a format is already selected when the form opens. Min, max and
        /// root sizes are all 485x211, which fixes the window size. The link label is added to the
        /// form itself, not to the group box.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAdditionalInfoReportChooser));
            RadGroupBox1 = new RadGroupBox();
            chkExportToHTML = new RadRadioButton();
            chkExportToPDF = new RadRadioButton();
            pbExport = new RadProgressBar();
            btnCancel = new RadButton();
            btnSave = new RadButton();
            chkExportToCSV = new RadRadioButton();
            chkExportToExcel = new RadRadioButton();
            commDlgOpen = new SaveFileDialog();
            lblExportLocation = new LinkLabel();
            ((ISupportInitialize)RadGroupBox1).BeginInit();
            RadGroupBox1.SuspendLayout();
            ((ISupportInitialize)chkExportToHTML).BeginInit();
            ((ISupportInitialize)chkExportToPDF).BeginInit();
            ((ISupportInitialize)pbExport).BeginInit();
            ((ISupportInitialize)btnCancel).BeginInit();
            ((ISupportInitialize)btnSave).BeginInit();
            ((ISupportInitialize)chkExportToCSV).BeginInit();
            ((ISupportInitialize)chkExportToExcel).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // RadGroupBox1
            // 
            RadGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            RadGroupBox1.Controls.Add(chkExportToHTML);
            RadGroupBox1.Controls.Add(chkExportToPDF);
            RadGroupBox1.Controls.Add(pbExport);
            RadGroupBox1.Controls.Add(btnCancel);
            RadGroupBox1.Controls.Add(btnSave);
            RadGroupBox1.Controls.Add(chkExportToCSV);
            RadGroupBox1.Controls.Add(chkExportToExcel);
            RadGroupBox1.Font = new System.Drawing.Font("Verdana", 10f);
            RadGroupBox1.HeaderText = "Report View Selection";
            RadGroupBox1.Location = new Point(3, 6);
            RadGroupBox1.Name = "RadGroupBox1";
            RadGroupBox1.Size = new Size(472, 165);
            RadGroupBox1.TabIndex = 0;
            RadGroupBox1.Text = "Report View Selection";
            // 
            // chkExportToHTML
            // 
            chkExportToHTML.Font = new System.Drawing.Font("Verdana", 10f);
            chkExportToHTML.Location = new Point(283, 55);
            chkExportToHTML.Name = "chkExportToHTML";
            chkExportToHTML.Size = new Size(130, 20);
            chkExportToHTML.TabIndex = 9;
            chkExportToHTML.TabStop = false;
            chkExportToHTML.Text = "Export To HTML";
            // 
            // chkExportToPDF
            // 
            chkExportToPDF.Font = new System.Drawing.Font("Verdana", 10f);
            chkExportToPDF.Location = new Point(283, 29);
            chkExportToPDF.Name = "chkExportToPDF";
            chkExportToPDF.Size = new Size(116, 20);
            chkExportToPDF.TabIndex = 8;
            chkExportToPDF.TabStop = false;
            chkExportToPDF.Text = "Export to PDF";
            // 
            // pbExport
            // 
            pbExport.Font = new System.Drawing.Font("Verdana", 10f);
            pbExport.Location = new Point(9, 135);
            pbExport.Name = "pbExport";
            pbExport.Size = new Size(452, 23);
            pbExport.TabIndex = 7;
            pbExport.Visible = false;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new System.Drawing.Font("Verdana", 10f);
            btnCancel.Location = new Point(246, 81);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(216, 24);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            // 
            // btnSave
            // 
            btnSave.Font = new System.Drawing.Font("Verdana", 10f);
            btnSave.Location = new Point(10, 81);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(230, 24);
            btnSave.TabIndex = 5;
            btnSave.Text = "Save Selection";
            // 
            // chkExportToCSV
            // 
            chkExportToCSV.CheckState = CheckState.Checked;
            chkExportToCSV.Font = new System.Drawing.Font("Verdana", 10f);
            chkExportToCSV.Location = new Point(9, 55);
            chkExportToCSV.Name = "chkExportToCSV";
            chkExportToCSV.Size = new Size(118, 20);
            chkExportToCSV.TabIndex = 1;
            chkExportToCSV.Text = "Export to CSV";
            chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkExportToExcel
            // 
            chkExportToExcel.Font = new System.Drawing.Font("Verdana", 10f);
            chkExportToExcel.Location = new Point(9, 29);
            chkExportToExcel.Name = "chkExportToExcel";
            chkExportToExcel.Size = new Size(125, 20);
            chkExportToExcel.TabIndex = 0;
            chkExportToExcel.TabStop = false;
            chkExportToExcel.Text = "Export to Excel";
            // 
            // lblExportLocation
            // 
            lblExportLocation.AutoSize = true;
            lblExportLocation.Font = new System.Drawing.Font("Verdana", 9f);
            lblExportLocation.Location = new Point(128, 120);
            lblExportLocation.Name = "lblExportLocation";
            lblExportLocation.Size = new Size(214, 18);
            lblExportLocation.TabIndex = 15;
            lblExportLocation.TabStop = true;
            lblExportLocation.Text = "Open export file (click here)";
            // 
            // frmAdditionalInfoReportChooser
            // 
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(477, 181);
            this.Controls.Add(lblExportLocation);
            this.Controls.Add(RadGroupBox1);
            Font = new System.Drawing.Font("Verdana", 10f);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(485, 211);
            MinimumSize = new Size(485, 211);
            this.Name = "frmAdditionalInfoReportChooser";
            RootElement.ApplyShapeToControl = true;
            RootElement.MaxSize = new Size(485, 211);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmReportViewSelector";
            ((ISupportInitialize)RadGroupBox1).EndInit();
            RadGroupBox1.ResumeLayout(false);
            RadGroupBox1.PerformLayout();
            ((ISupportInitialize)chkExportToHTML).EndInit();
            ((ISupportInitialize)chkExportToPDF).EndInit();
            ((ISupportInitialize)pbExport).EndInit();
            ((ISupportInitialize)btnCancel).EndInit();
            ((ISupportInitialize)btnSave).EndInit();
            ((ISupportInitialize)chkExportToCSV).EndInit();
            ((ISupportInitialize)chkExportToExcel).EndInit();
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Plain holder with no events. Like every property below, the setter has
        /// MethodImplOptions.Synchronized, so it locks on the form instance while it assigns.
        /// </summary>
        internal virtual RadGroupBox RadGroupBox1
        {
            get { return _RadGroupBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadGroupBox1 = value; }
        }

        /// <summary>
        /// Detaching the handler from the old control before attaching it to the new one keeps
        /// exactly one subscription, even if the property is assigned more than once. The same
        /// pattern is used by the other event-bearing properties below.
        /// </summary>
        internal virtual RadRadioButton chkExportToExcel
        {
            get { return _chkExportToExcel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chkExportToExcel != null)
                {
                    _chkExportToExcel.ToggleStateChanged -= chkExportToExcel_ToggleStateChanged;
                }
                _chkExportToExcel = value;
                if (_chkExportToExcel != null)
                {
                    _chkExportToExcel.ToggleStateChanged += chkExportToExcel_ToggleStateChanged;
                }
            }
        }

        internal virtual RadRadioButton chkExportToCSV
        {
            get { return _chkExportToCSV; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chkExportToCSV != null)
                {
                    _chkExportToCSV.ToggleStateChanged -= chkExportToCSV_ToggleStateChanged;
                }
                _chkExportToCSV = value;
                if (_chkExportToCSV != null)
                {
                    _chkExportToCSV.ToggleStateChanged += chkExportToCSV_ToggleStateChanged;
                }
            }
        }

        internal virtual RadButton btnSave
        {
            get { return _btnSave; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSave != null)
                {
                    _btnSave.Click -= btnSave_Click;
                }
                _btnSave = value;
                if (_btnSave != null)
                {
                    _btnSave.Click += btnSave_Click;
                }
            }
        }

        internal virtual RadButton btnCancel
        {
            get { return _btnCancel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= btnCancel_Click;
                }
                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += btnCancel_Click;
                }
            }
        }

        /// <summary>
        /// Holds a dialog with no handler attached. The save routine shows its own local
        /// SaveFileDialog.
        /// </summary>
        internal virtual SaveFileDialog commDlgOpen
        {
            get { return _commDlgOpen; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _commDlgOpen = value; }
        }

        /// <summary>
        /// Shown only while an export is running. Its Minimum, Maximum and Value1 are reset at the
        /// start of each export.
        /// </summary>
        internal virtual RadProgressBar pbExport
        {
            get { return _pbExport; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _pbExport = value; }
        }

        internal virtual RadRadioButton chkExportToHTML
        {
            get { return _chkExportToHTML; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chkExportToHTML != null)
                {
                    _chkExportToHTML.ToggleStateChanged -= chkExportToHTML_ToggleStateChanged;
                }
                _chkExportToHTML = value;
                if (_chkExportToHTML != null)
                {
                    _chkExportToHTML.ToggleStateChanged += chkExportToHTML_ToggleStateChanged;
                }
            }
        }

        internal virtual RadRadioButton chkExportToPDF
        {
            get { return _chkExportToPDF; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chkExportToPDF != null)
                {
                    _chkExportToPDF.ToggleStateChanged -= chkExportToPDF_ToggleStateChanged;
                }
                _chkExportToPDF = value;
                if (_chkExportToPDF != null)
                {
                    _chkExportToPDF.ToggleStateChanged += chkExportToPDF_ToggleStateChanged;
                }
            }
        }

        /// <summary>
        /// Clicking this link opens the path saved in ExportLocation. That field is only set once a
        /// file name has been confirmed in the save dialog.
        /// </summary>
        internal virtual LinkLabel lblExportLocation
        {
            get { return _lblExportLocation; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_lblExportLocation != null)
                {
                    _lblExportLocation.LinkClicked -= lblExportLocation_LinkClicked;
                }
                _lblExportLocation = value;
                if (_lblExportLocation != null)
                {
                    _lblExportLocation.LinkClicked += lblExportLocation_LinkClicked;
                }
            }
        }

        private void frmReportViewSelector_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The window title is built from MMain.AppProductName and this form's ProductVersion. The
        /// link stays hidden until an export finishes.
        /// </summary>
        private void FrmHyperlinksReportChooser_Load(object sender, EventArgs e)
        {
            Text = "Additional Info Export Selector - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
            lblExportLocation.Visible = false;
        }

        /// <summary>
        /// btnCancel also has DialogResult.Cancel and is the form's CancelButton, so Escape goes
        /// through the same path.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Full path of the last file chosen in the save dialog. It stays null until the first
        /// confirmed save, and it is read by lblExportLocation_LinkClicked.
        /// </summary>
        string ExportLocation;
        private void btnSave_Click(object sender, EventArgs e)
        {

            // Format codes: 1 is CSV, 2 is Excel, 3 is HTML, 4 is PDF. The checks run in the order
            // CSV, Excel, HTML. If none of those three is on, PDF is taken, so a code is always
            // assigned even if every toggle is off.
            int iExportType;
            if ((this.chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On))
            {
                iExportType = 1;
            }
            else if ((this.chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On))
            {
                iExportType = 2;
            }
            else if ((this.chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On))
            {
                iExportType = 3;
            }
            else
            {
                iExportType = 4;
            }

            try
            {
                SaveFileDialog oSaveDialog = new SaveFileDialog();
                // These text options, with a semicolon separator, are only passed to Save in the
                // CSV case. Their encoding is ASCII when MMain.FileExportType is exactly "ASCII"
                // (ordinal, case-sensitive), and UTF-16 (Encoding.Unicode) otherwise.
                var oOptions = new TxtSaveOptions();
                oOptions.Separator = System.Convert.ToChar(";");
                switch (iExportType)
                {
                    case 1:
                        {
                            if ((string.CompareOrdinal(MMain.FileExportType, "ASCII") == 0))
                            {
                                oOptions.Encoding = System.Text.Encoding.ASCII;
                            }
                            else
                            {
                                oOptions.Encoding = System.Text.Encoding.Unicode;
                            }

                            oSaveDialog.Filter = "CSV files (*.csv)|*.csv";
                            break;
                        }

                    case 2:
                        {
                            oSaveDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
                            break;
                        }

                    case 3:
                        {
                            oSaveDialog.Filter = "HTML files (*.html)|*.html";
                            break;
                        }

                    case 4:
                        {
                            oSaveDialog.Filter = "PDF files (*.pdf)|*.pdf";
                            break;
                        }

                    default:
                        {
                            oSaveDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
                            break;
                        }
                }

                oSaveDialog.FileName = "ReplaceMagic - Additional Info export";
                // Cancelling the dialog skips the whole export and leaves ExportLocation, the
                // progress bar and the link unchanged.
                if ((oSaveDialog.ShowDialog() == DialogResult.OK))
                {
                    string fileName = oSaveDialog.FileName;
                    ExportLocation = fileName;
                    // Excel restriction checks are turned off, and the default sheets are cleared.
                    // This leaves "Additional Info" as the only worksheet, which is why
                    // wb.Worksheets[0] below refers to the same sheet as oWsht.
                    var wb = new Workbook();
                    wb.Settings.CheckExcelRestriction = false;
                    wb.Worksheets.Clear();
                    Aspose.Cells.Worksheet oWsht = wb.Worksheets.Add("Additional Info");
                    var dt = new System.Data.DataTable("Additional Info");
                    // Column names come from the first three columns of
                    // frmMain.gridAdditionalInfo, and every value is stored as a string. The grid
                    // must therefore have at least three columns.
                    dt.Columns.Add(My.MyProject.Forms.frmMain.gridAdditionalInfo.Columns[0].Name.ToString(), System.Type.GetType("System.String"));
                    dt.Columns.Add(My.MyProject.Forms.frmMain.gridAdditionalInfo.Columns[1].Name.ToString(), System.Type.GetType("System.String"));
                    dt.Columns.Add(My.MyProject.Forms.frmMain.gridAdditionalInfo.Columns[2].Name.ToString(), System.Type.GetType("System.String"));
                    // One spare row is always kept ready. Each loop pass fills it, adds it to the
                    // table, then creates the next one, so the last NewRow is never added.
                    System.Data.DataRow dr = dt.NewRow();
                    int total = My.MyProject.Forms.frmMain.gridAdditionalInfo.Rows.Count;
                    int count = 0;
                    pbExport.Minimum = 0;
                    pbExport.Value1 = 0;
                    pbExport.Text = "";
                    pbExport.Maximum = total;
                    pbExport.Visible = true;
                    lblExportLocation.Visible = false;
                    // Each value is copied into a string column. Application.DoEvents runs only on
                    // every 50th row to keep the UI responsive without pumping messages on every
                    // row. For example, 120 rows give DoEvents at counts 50 and 100, and the bar
                    // ends at 120 out of 120.
                    foreach (GridViewRowInfo row in My.MyProject.Forms.frmMain.gridAdditionalInfo.Rows)
                    {
                        dr[0] = row.Cells[0].Value;
                        dr[1] = row.Cells[1].Value;
                        dr[2] = row.Cells[2].Value;
                        dt.Rows.Add(dr);
                        dr = dt.NewRow();
                        count += 1;
                        pbExport.Text = count.ToString() + " out of " + total.ToString();
                        pbExport.Value1 = count;
                        if ((count % 50) == 0)
                        {
                            Application.DoEvents();
                        }
                    }

                    // Rows 1 to 3 hold the title, the start folder and subfolder flag, and the
                    // processing start, end and duration. Duration is EndProcessing minus
                    // StartProcessing. Row 4 stays empty.
                    oWsht.Cells["A1"].PutValue("ReplaceMagic - Additional Info export");
                    oWsht.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                    oWsht.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                    oWsht.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                    oWsht.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                    oWsht.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                    // With column names included, the header lands on row 5 (A5:C5) and the data
                    // starts at row 6. This is why the styled range is exactly A5:C5.
                    oWsht.Cells.ImportDataTable(dt, true, "A5");
                    Aspose.Cells.Range rngHeaders = wb.Worksheets[0].Cells.CreateRange("A5:C5");
                    Aspose.Cells.Style stAlpha = wb.CreateStyle();
                    stAlpha.Font.IsBold = true;
                    stAlpha.Pattern = Aspose.Cells.BackgroundType.Solid;
                    stAlpha.ForegroundColor = Color.LightBlue;
                    rngHeaders.SetStyle(stAlpha);
                    // Landscape and auto-fit matter mostly for the PDF and HTML outputs, where
                    // page layout and column widths are rendered.
                    oWsht.PageSetup.Orientation = Aspose.Cells.PageOrientationType.Landscape;
                    wb.Worksheets[0].AutoFitColumns();
                    pbExport.Text = "Saving document, please wait!";
                    Application.DoEvents();
                    // This must use the same code chosen earlier, so that the saved format matches
                    // the file extension offered in the dialog filter.
                    switch (iExportType)
                    {
                        case 1:
                            {
                                wb.Save(fileName, oOptions);
                                break;
                            }

                        case 2:
                            {
                                wb.Save(fileName, new XlsSaveOptions(Aspose.Cells.SaveFormat.Xlsx));
                                break;
                            }

                        case 3:
                            {
                                wb.Save(fileName, Aspose.Cells.SaveFormat.Html);
                                break;
                            }

                        case 4:
                            {
                                wb.Save(fileName, Aspose.Cells.SaveFormat.Pdf);
                                break;
                            }

                        default:
                            {
                                wb.Save(fileName, new XlsSaveOptions(Aspose.Cells.SaveFormat.Xlsx));
                                break;
                            }
                    }

                    // The link is shown only after the save call returns, so clicking it opens a
                    // file that was actually written.
                    pbExport.Text = "Done";
                    Application.DoEvents();
                    Interaction.MsgBox("Export done!", MsgBoxStyle.Information, "ReplaceMagic - Export");
                    pbExport.Visible = false;
                    lblExportLocation.Visible = true;
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Problem with export!", MsgBoxStyle.Exclamation, "Export issues");
                MMain.WriteToLog(ex.Message, "", "", "Additional Info tab - Export Grid");
            }
        }

        /// <summary>
        /// Gives the HTML table caption a red background and white, bold, double-size text, and
        /// replaces its text.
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
        /// The other buttons are only switched off when this one turns on. When those buttons fire
        /// their own handlers in the Off state, the check fails and they do nothing, so there is no
        /// chain of toggles. For example, turning Excel on while CSV is on sets CSV, HTML and PDF
        /// off, and their handlers return without changes.
        /// </summary>
        private void chkExportToExcel_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if ((chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On))
            {
                chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Same rule as the Excel handler: turning CSV on clears Excel, HTML and PDF.
        /// </summary>
        private void chkExportToCSV_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if ((chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On))
            {
                chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Same rule: turning PDF on clears CSV, HTML and Excel.
        /// </summary>
        private void chkExportToPDF_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if ((chkExportToPDF.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On))
            {
                chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Same rule: turning HTML on clears CSV, Excel and PDF.
        /// </summary>
        private void chkExportToHTML_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if ((chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On))
            {
                chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// The path is wrapped in quotes so that paths with spaces reach explorer.exe as a single
        /// argument. Explorer then opens the file with its associated program.
        /// </summary>
        private void lblExportLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("explorer.exe", "\"" + ExportLocation + "\"");
        }
    }
}
