/*
 * Exports the main form's scan results to one file the user picks, as CSV, XLSX, HTML or PDF,
 * through an Aspose.Cells workbook. Check-box handlers set the shared MMain flags ReportViewMerged
 * and ReportViewSplit, and the save button reads them to pick a builder: one sheet per non-empty
 * result grid, one sheet interleaving each document with its links from the MMain collections, or
 * one sheet copied from the found-documents grid. Each builder fills a DataTable, imports it,
 * usually under a title block, styles the header row, saves, and keeps the path in ExportLocation
 * for the link label. Two more routines feed cDBWork calls.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Aspose.Cells;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Cynotia.ReplaceMagic.GridArrays;

namespace Cynotia.ReplaceMagic
{
    public partial class frmReportViewSelector
    {
        /// <summary>
        /// Holds the path picked in the most recent save dialog of this form instance. It is stored
        /// before the workbook is built, so it is set even when building or saving fails
        /// afterwards. Only lblExportLocation_LinkClicked reads it, and that label is made visible
        /// only after a save completes.
        /// </summary>
        private string ExportLocation;

        /// <summary>
        /// Load and Activated handlers are attached in code before InitializeComponent runs.
        /// Control events such as button clicks and toggle changes are attached by the designer's
        /// property setters as each control is assigned.
        /// </summary>
        public frmReportViewSelector()
        {
            Activated += frmReportViewSelector_Activated;
            Load += FrmHyperlinksReportChooser_Load;
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, before the first instance is created, so the Telerik type-resolver flag is
        /// already on when InitializeComponent builds the Rad controls of any instance.
        /// </summary>
        static frmReportViewSelector()
        {
            Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        private void frmReportViewSelector_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the caption from the shared product name and this assembly's version string. It
        /// also hides the link label that opens the last export; the label stays hidden until a
        /// builder finishes a save and makes it visible again.
        /// </summary>
        private void FrmHyperlinksReportChooser_Load(object sender, EventArgs e)
        {
            Text = "Find Documents Export Selector - " + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";
            lblExportLocation.Visible = false;
        }

        /// <summary>
        /// Closes the dialog without exporting. The designer also makes btnCancel the form's
        /// CancelButton with DialogResult.Cancel, so pressing Escape reaches the same close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs one export per click. The merged flag is tested before the split flag, so if both
        /// shared flags were ever true the merged builder would win; the layout check-box handlers
        /// turn one off when the other goes on. With neither flag set, the single-sheet grid copy
        /// runs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The export loops call Application.DoEvents, which processes pending clicks in the
            // middle of an export. Disabling Cancel keeps the form from closing while a loop still
            // writes to pbExport and reads the main form's grids.
            btnCancel.Enabled = false;
            if (MMain.ReportViewMerged)
            {
                PrepareExportDetailed();
            }
            else if (MMain.ReportViewSplit)
            {
                PrepareExportSplit();
            }
            else
            {
                PrepareExportNoDB();
            }

            // Reached after whichever builder ran has returned. Each builder catches its own
            // exceptions inside a try block and reports them, so Cancel is also enabled again
            // after a failed export.
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Builds the multi-sheet workbook. A 'Found documents' sheet is copied from the main grid,
        /// then one sheet each is added for hyperlinks, OLE links, link sources, pivot tables and
        /// bad documents, but only when that grid reports at least one row. Every sheet gets the
        /// same title block and a bold light-blue header row at row 5, and the whole workbook is
        /// saved once at the end in the chosen format.
        /// </summary>
        private void PrepareExportSplit()
        {
            // Index of the sheet added most recently. The workbook's default sheets are cleared
            // first, so 'Found documents' is index 0 and each later sheet that is actually added
            // takes the next index. With no hyperlinks but some OLE links, the OLE sheet becomes
            // index 1.
            int numericSheet = 0;
            FileFormatType exporterType;
            // Radio buttons are tested in the order CSV, Excel, HTML. If none of those is on, PDF
            // is assumed, so this method never reads the PDF button itself. The designer starts
            // the form with Excel on.
            if (chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                exporterType = FileFormatType.Csv;
            }
            else if (chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                exporterType = FileFormatType.Xlsx;
            }
            else if (chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                exporterType = FileFormatType.Html;
            }
            else
            {
                exporterType = FileFormatType.Pdf;
            }

            try
            {
                {
                    // The dialog is created here rather than taken from the designer's commDlgOpen
                    // field. It gets a single filter matching the chosen format, so its file list
                    // shows only that extension.
                    var withBlock = new SaveFileDialog();
                    var txtOptions = new TxtSaveOptions();
                    // The CSV separator is the shared import delimiter string converted to one
                    // character. Convert.ToChar accepts only a string of exactly one character. An
                    // empty or longer delimiter therefore throws here, inside the try, and ends
                    // the export in the generic error message before any dialog opens.
                    txtOptions.Separator = Convert.ToChar(MMain.FDImportDelimiter);
                    switch (exporterType)
                    {
                        case FileFormatType.Csv:
                            {
                                // This is an exact, case-sensitive comparison: only the value
                                // 'ASCII' selects 7-bit ASCII, in which .NET writes '?' for any
                                // character it cannot encode. Every other value, 'ascii' included,
                                // selects UTF-16 through Encoding.Unicode. The encoding is used
                                // only by the CSV save further down.
                                if (Operators.CompareString(MMain.FileExportType, "ASCII", false) == 0)
                                {
                                    txtOptions.Encoding = System.Text.Encoding.ASCII;
                                }
                                else
                                {
                                    txtOptions.Encoding = System.Text.Encoding.Unicode;
                                }

                                withBlock.Filter = "CSV files (*.csv)|*.csv";
                                break;
                            }

                        case FileFormatType.Xlsx:
                            {
                                withBlock.Filter = "Excel files (*.xlsx)|*.xlsx";
                                break;
                            }

                        case FileFormatType.Html:
                            {
                                withBlock.Filter = "HTML files (*.html)|*.html";
                                break;
                            }

                        case FileFormatType.Pdf:
                            {
                                withBlock.Filter = "PDF files (*.pdf)|*.pdf";
                                break;
                            }

                        default:
                            {
                                withBlock.Filter = "Excel files (*.xlsx)|*.xlsx";
                                break;
                            }
                    }

                    // Suggested file name without an extension. With the dialog's default
                    // AddExtension behaviour, the filter's extension is appended when the user
                    // types a name without one.
                    withBlock.FileName = "ReplaceMagic - Find Documents export";
                    // A missing main grid shows 'Nothing to export!' instead of the dialog.
                    // Cancelling the dialog ends the method silently: nothing is built,
                    // ExportLocation is unchanged and the progress bar keeps its previous state.
                    if (!Information.IsNothing(Project.frmMain.gridFindDocuments))
                    {
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            string filePath = withBlock.FileName;
                            ExportLocation = filePath;
                            // The workbook's Excel restriction checks are turned off so that long
                            // cell values can be written without Aspose.Cells rejecting them. Its
                            // default sheets are removed so that sheet indexes follow the Add
                            // order below.
                            var workbookNew = new Workbook();
                            workbookNew.Settings.CheckExcelRestriction = false;
                            workbookNew.Worksheets.Clear();

                            // Foundd documents
                            var worksheetNewFindDocuments = workbookNew.Worksheets.Add("Found documents");
                            // Column names are taken from the grid's header texts, and every
                            // column is typed as string. DataTable requires unique column names,
                            // so two grid columns sharing a header text throw on Add and land in
                            // the outer catch. Columns 0 to 14 are required; a grid with fewer
                            // than 15 columns throws on the index.
                            var dtFindDocuments = new DataTable("FoundDocuments");
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[0].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[1].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[2].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[3].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[4].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[5].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[6].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[7].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[8].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[9].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[10].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[11].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[12].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[13].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[14].HeaderText.ToString(), Type.GetType("System.String"));
                            // Only an exact count of 16 adds the sixteenth column. Any other
                            // count, including 17 or more, keeps the table at 15 columns and
                            // leaves the rest of the grid out.
                            if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                            {
                                dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[15].HeaderText.ToString(), Type.GetType("System.String"));
                            }

                            // A DataRow can be added to its table only once, so after each
                            // Rows.Add a fresh row is created with NewRow for the next record. The
                            // final unused NewRow is simply discarded.
                            var drFindDocuments = dtFindDocuments.NewRow();
                            // The progress maximum is one more than the row count, so the bar
                            // never quite fills. With 10 grid rows the maximum is 11 and the last
                            // text reads '10 out of 11 documents'.
                            int decorator = Project.frmMain.gridFindDocuments.Rows.Count + 1;
                            int exportCounter = 0;
                            pbExport.Minimum = 0;
                            pbExport.Value1 = 0;
                            pbExport.Text = "";
                            pbExport.Maximum = decorator;
                            pbExport.Visible = true;
                            // The link label is hidden while a new export runs and reappears only
                            // after its save has finished.
                            lblExportLocation.Visible = false;
                            // Rows are read in the grid's current Rows order. Each cell's Value is
                            // turned into text with ToString, so a null cell value throws a
                            // NullReferenceException that aborts the whole export through the
                            // outer catch.
                            foreach (Telerik.WinControls.UI.GridViewRowInfo x in Project.frmMain.gridFindDocuments.Rows)
                            {
                                // Each occurrence of the delimiter inside a cell is replaced by
                                // the literal token FDIMPORTSEPARATOR, so it cannot split the
                                // field when the CSV is written with that same delimiter. With ';'
                                // as the delimiter, 'a;b' is stored as 'aFDIMPORTSEPARATORb'. The
                                // replacement is applied for every output format, not only CSV.
                                drFindDocuments[0] = x.Cells[0].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[1] = x.Cells[1].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[2] = x.Cells[2].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[3] = x.Cells[3].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[4] = x.Cells[4].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[5] = x.Cells[5].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[6] = x.Cells[6].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[7] = x.Cells[7].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[8] = x.Cells[8].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[9] = x.Cells[9].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[10] = x.Cells[10].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[11] = x.Cells[11].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[12] = x.Cells[12].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[13] = x.Cells[13].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[14] = x.Cells[14].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                // Checked for each row against that row's own cell count, matching
                                // the table's column test above. Column 15 is filled only when
                                // both counts are exactly 16.
                                if (x.Cells.Count == 16)
                                {
                                    drFindDocuments[15] = x.Cells[15].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                }

                                dtFindDocuments.Rows.Add(drFindDocuments);
                                drFindDocuments = dtFindDocuments.NewRow();
                                exportCounter += 1;
                                pbExport.Text = exportCounter.ToString() + " out of " + decorator.ToString() + " documents";
                                pbExport.Value1 = exportCounter;
                                // Pumps window messages every 50 rows, that is after rows 50, 100,
                                // 150 and so on, so the progress text repaints without paying the
                                // DoEvents cost on every row.
                                if (exportCounter % 50 == 0)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // Cells of sheet index 0, which is the same 'Found documents' sheet
                            // held in worksheetNewFindDocuments. It is used only to create the
                            // styled header range.
                            var cellExportFindDocuments = workbookNew.Worksheets[numericSheet].Cells;
                            // Uses the non-short-circuit & on two booleans, so both sides are
                            // evaluated. With CSV and the prepare-import box both on, the table
                            // goes to A1 with its header row first and no title block. Every other
                            // combination writes the title block, puts the table's header row at
                            // row 5 and starts the data at row 6.
                            if (exporterType == FileFormatType.Csv & chkPrepareImportFiles.Checked)
                            {
                                worksheetNewFindDocuments.Cells.ImportDataTable(dtFindDocuments, true, "A1");
                            }
                            else
                            {
                                // Title block layout: row 1 holds the title, row 2 the start
                                // folder and the subfolder flag, and row 3 the start time, end
                                // time and their difference. Row 4 stays empty as a gap before the
                                // imported header row.
                                worksheetNewFindDocuments.Cells["A1"].PutValue("ReplaceMagic - Find documents");
                                worksheetNewFindDocuments.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                                worksheetNewFindDocuments.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                                worksheetNewFindDocuments.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                                worksheetNewFindDocuments.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                                worksheetNewFindDocuments.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                                worksheetNewFindDocuments.Cells.ImportDataTable(dtFindDocuments, true, "A5");
                                var styleFindDocumentscells = workbookNew.CreateStyle();
                                styleFindDocumentscells.Font.IsBold = true;
                                styleFindDocumentscells.Pattern = BackgroundType.Solid;
                                styleFindDocumentscells.ForegroundColor = Color.LightBlue;
                                // Styles the 15 header cells A5 to O5 bold with a solid light-blue
                                // fill. When the table has 16 columns, P5 keeps the default style.
                                cellExportFindDocuments.CreateRange("A5:O5").SetStyle(styleFindDocumentscells);
                            }

                            // Page orientation
                            worksheetNewFindDocuments.PageSetup.Orientation = PageOrientationType.Landscape;
                            // Auto-fit runs after the sheet is filled, because it sizes columns
                            // from the cell contents present at the time of the call.
                            workbookNew.Worksheets[numericSheet].AutoFitColumns();
                            // ImportDataTable has already written the values into the sheet's
                            // cells, so the DataTable can be released before the other sheets are
                            // built.
                            dtFindDocuments.Dispose();

                            // Hyperlinks
                            int hyperlinkExists;
                            // hyperlinkExists is reused as the row count for each of the following
                            // grids in turn. Any exception while reading a count, such as a grid
                            // that was never created, is swallowed and counts as 0. That skips the
                            // sheet instead of failing the export.
                            try
                            {
                                hyperlinkExists = Project.frmMain.gridHyperlinks.Rows.Count;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var ex1 = ex;
                                hyperlinkExists = 0;
                                ProjectData.ClearProjectError();
                            }

                            if (hyperlinkExists > 0)
                            {
                                // Advanced before the Add, so numericSheet names the sheet about
                                // to be created and Worksheets[numericSheet] below refers to it.
                                numericSheet += 1;
                                var worksheetNewHyperlinks = workbookNew.Worksheets.Add("Hyperlinks");
                                var dtExportHyperlinks = new DataTable("Hyperlinks");
                                // Unlike the found-documents sheet, these headers come from the
                                // grid columns' Name values rather than their HeaderText. Exactly
                                // 11 columns, 0 to 10, are copied: a grid with fewer columns
                                // throws, and a grid with more keeps only the first 11.
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[0].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[1].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[2].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[3].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[4].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[5].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[6].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[7].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[8].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[9].Name.ToString(), Type.GetType("System.String"));
                                dtExportHyperlinks.Columns.Add(Project.frmMain.gridHyperlinks.Columns[10].Name.ToString(), Type.GetType("System.String"));
                                var drExportHyperlinks = dtExportHyperlinks.NewRow();
                                int exportCounterHyperlinks = 0;
                                pbExport.Minimum = 0;
                                pbExport.Value1 = 0;
                                pbExport.Text = "Exporting hyperlinks";
                                pbExport.Maximum = hyperlinkExists;
                                pbExport.Visible = true;
                                lblExportLocation.Visible = false;
                                // Cell values are assigned as objects into string columns, without
                                // the delimiter substitution used on the found-documents sheet.
                                // These sheets therefore keep delimiter characters exactly as they
                                // appear in the grid.
                                foreach (Telerik.WinControls.UI.GridViewRowInfo x in Project.frmMain.gridHyperlinks.Rows)
                                {
                                    drExportHyperlinks[0] = x.Cells[0].Value;
                                    drExportHyperlinks[1] = x.Cells[1].Value;
                                    drExportHyperlinks[2] = x.Cells[2].Value;
                                    drExportHyperlinks[3] = x.Cells[3].Value;
                                    drExportHyperlinks[4] = x.Cells[4].Value;
                                    drExportHyperlinks[5] = x.Cells[5].Value;
                                    drExportHyperlinks[6] = x.Cells[6].Value;
                                    drExportHyperlinks[7] = x.Cells[7].Value;
                                    drExportHyperlinks[8] = x.Cells[8].Value;
                                    drExportHyperlinks[9] = x.Cells[9].Value;
                                    drExportHyperlinks[10] = x.Cells[10].Value;
                                    dtExportHyperlinks.Rows.Add(drExportHyperlinks);
                                    drExportHyperlinks = dtExportHyperlinks.NewRow();
                                    exportCounterHyperlinks += 1;
                                    pbExport.Text = exportCounterHyperlinks.ToString() + " out of " + hyperlinkExists.ToString() + " hyperlinks";
                                    pbExport.Value1 = exportCounterHyperlinks;
                                    if (exportCounterHyperlinks % 50 == 0)
                                    {
                                        Application.DoEvents();
                                    }
                                }

                                // The header range A5:K5 spans exactly the 11 hyperlink columns.
                                // It is created before the data import and styled after it.
                                var range = workbookNew.Worksheets[numericSheet].Cells.CreateRange("A5:K5");
                                worksheetNewHyperlinks.Cells["A1"].PutValue("ReplaceMagic - Hyperlinks export");
                                worksheetNewHyperlinks.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                                worksheetNewHyperlinks.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                                worksheetNewHyperlinks.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                                worksheetNewHyperlinks.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                                worksheetNewHyperlinks.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                                worksheetNewHyperlinks.Cells.ImportDataTable(dtExportHyperlinks, true, "A5");
                                var styleHyperlinkscells = workbookNew.CreateStyle();
                                styleHyperlinkscells.Font.IsBold = true;
                                styleHyperlinkscells.Pattern = BackgroundType.Solid;
                                styleHyperlinkscells.ForegroundColor = Color.LightBlue;
                                range.SetStyle(styleHyperlinkscells);
                                worksheetNewHyperlinks.PageSetup.Orientation = PageOrientationType.Landscape;
                                workbookNew.Worksheets[numericSheet].AutoFitColumns();
                                // An extra DoEvents after auto-fitting. The loop pumps messages
                                // only every 50 rows, so a sheet of fewer than 50 rows would
                                // otherwise not repaint until the save.
                                Application.DoEvents();
                                dtExportHyperlinks.Dispose();
                            }

                            // OLE objects
                            try
                            {
                                // Same pattern for the OLE grid: its count replaces the previous
                                // grid's value, and a failure to read it yields 0 and no 'OLE
                                // Links' sheet.
                                hyperlinkExists = Project.frmMain.gridOLELinks.Rows.Count;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var ex1 = ex;
                                hyperlinkExists = 0;
                                ProjectData.ClearProjectError();
                            }

                            if (hyperlinkExists > 0)
                            {
                                // If the hyperlink sheet was skipped, this sheet lands at index 1;
                                // if it was added, at index 2. Sheet order always follows the
                                // order of these blocks, whichever of them were skipped.
                                numericSheet += 1;
                                var worksheetNewOLE = workbookNew.Worksheets.Add("OLE Links");
                                var dtOLEObjects = new DataTable("OLEObjects");
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[0].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[1].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[2].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[3].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[4].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[5].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[6].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[7].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[8].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[9].Name.ToString(), Type.GetType("System.String"));
                                dtOLEObjects.Columns.Add(Project.frmMain.gridOLELinks.Columns[10].Name.ToString(), Type.GetType("System.String"));
                                var drOLEObjects = dtOLEObjects.NewRow();
                                int exportCounterOLE = 0;
                                pbExport.Minimum = 0;
                                pbExport.Value1 = 0;
                                pbExport.Text = "Exporting OLE links";
                                pbExport.Maximum = hyperlinkExists;
                                pbExport.Visible = true;
                                lblExportLocation.Visible = false;
                                // Progress for each section restarts at 0, with the exact row
                                // count as its maximum this time. The bar therefore fills
                                // completely for these grids, unlike the found-documents pass.
                                foreach (Telerik.WinControls.UI.GridViewRowInfo x in Project.frmMain.gridOLELinks.Rows)
                                {
                                    drOLEObjects[0] = x.Cells[0].Value;
                                    drOLEObjects[1] = x.Cells[1].Value;
                                    drOLEObjects[2] = x.Cells[2].Value;
                                    drOLEObjects[3] = x.Cells[3].Value;
                                    drOLEObjects[4] = x.Cells[4].Value;
                                    drOLEObjects[5] = x.Cells[5].Value;
                                    drOLEObjects[6] = x.Cells[6].Value;
                                    drOLEObjects[7] = x.Cells[7].Value;
                                    drOLEObjects[8] = x.Cells[8].Value;
                                    drOLEObjects[9] = x.Cells[9].Value;
                                    drOLEObjects[10] = x.Cells[10].Value;
                                    dtOLEObjects.Rows.Add(drOLEObjects);
                                    drOLEObjects = dtOLEObjects.NewRow();
                                    exportCounterOLE += 1;
                                    pbExport.Text = exportCounterOLE.ToString() + " out of " + hyperlinkExists.ToString() + " OLE links";
                                    pbExport.Value1 = exportCounterOLE;
                                    if (exportCounterOLE % 50 == 0)
                                    {
                                        Application.DoEvents();
                                    }
                                }

                                worksheetNewOLE.Cells["A1"].PutValue("ReplaceMagic - OLE Objects export");
                                worksheetNewOLE.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                                worksheetNewOLE.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                                worksheetNewOLE.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                                worksheetNewOLE.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                                worksheetNewOLE.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                                worksheetNewOLE.Cells.ImportDataTable(dtOLEObjects, true, "A5");
                                // A5:K5 covers the 11 OLE columns copied above.
                                var rangeOLE = workbookNew.Worksheets[numericSheet].Cells.CreateRange("A5:K5");
                                var styleOLEcells = workbookNew.CreateStyle();
                                styleOLEcells.Font.IsBold = true;
                                styleOLEcells.Pattern = BackgroundType.Solid;
                                styleOLEcells.ForegroundColor = Color.LightBlue;
                                rangeOLE.SetStyle(styleOLEcells);
                                worksheetNewOLE.PageSetup.Orientation = PageOrientationType.Landscape;
                                workbookNew.Worksheets[numericSheet].AutoFitColumns();
                                Application.DoEvents();
                                dtOLEObjects.Dispose();
                            }

                            // Link sources
                            try
                            {
                                // Link sources: as before, an unreadable grid counts as 0 rows and
                                // the 'Link Sources' sheet is left out.
                                hyperlinkExists = Project.frmMain.gridLinkSources.Rows.Count;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var ex1 = ex;
                                hyperlinkExists = 0;
                                ProjectData.ClearProjectError();
                            }

                            if (hyperlinkExists > 0)
                            {
                                numericSheet += 1;
                                var worksheetNewLinkSources = workbookNew.Worksheets.Add("Link Sources");
                                var dtLinkSources = new DataTable("LinkSources");
                                // Twelve columns, 0 to 11, are copied for link sources, one more
                                // than the hyperlink and OLE sheets.
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[0].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[1].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[2].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[3].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[4].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[5].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[6].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[7].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[8].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[9].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[10].Name.ToString(), Type.GetType("System.String"));
                                dtLinkSources.Columns.Add(Project.frmMain.gridLinkSources.Columns[11].Name.ToString(), Type.GetType("System.String"));
                                var drLinkSources = dtLinkSources.NewRow();
                                int exportCounterLinkSources = 0;
                                pbExport.Minimum = 0;
                                pbExport.Value1 = 0;
                                pbExport.Text = "Exporting link sources";
                                pbExport.Maximum = hyperlinkExists;
                                pbExport.Visible = true;
                                lblExportLocation.Visible = false;
                                foreach (Telerik.WinControls.UI.GridViewRowInfo x in Project.frmMain.gridLinkSources.Rows)
                                {
                                    drLinkSources[0] = x.Cells[0].Value;
                                    // When the shared InvalidXMLCharacters flag is on, columns 1
                                    // to 3 are first converted to strings with
                                    // Conversions.ToString and then passed through
                                    // CTextHelper.RemoveIllegalXMLCharacters. The other columns
                                    // are always copied unchanged.
                                    if (MMain.InvalidXMLCharacters)
                                    {
                                        drLinkSources[1] = CTextHelper.RemoveIllegalXMLCharacters(Conversions.ToString(x.Cells[1].Value));
                                        drLinkSources[2] = CTextHelper.RemoveIllegalXMLCharacters(Conversions.ToString(x.Cells[2].Value));
                                        drLinkSources[3] = CTextHelper.RemoveIllegalXMLCharacters(Conversions.ToString(x.Cells[3].Value));
                                    }
                                    else
                                    {
                                        drLinkSources[1] = x.Cells[1].Value;
                                        drLinkSources[2] = x.Cells[2].Value;
                                        drLinkSources[3] = x.Cells[3].Value;
                                    }

                                    drLinkSources[4] = x.Cells[4].Value;
                                    drLinkSources[5] = x.Cells[5].Value;
                                    drLinkSources[6] = x.Cells[6].Value;
                                    drLinkSources[7] = x.Cells[7].Value;
                                    drLinkSources[8] = x.Cells[8].Value;
                                    drLinkSources[9] = x.Cells[9].Value;
                                    drLinkSources[10] = x.Cells[10].Value;
                                    drLinkSources[11] = x.Cells[11].Value;
                                    dtLinkSources.Rows.Add(drLinkSources);
                                    drLinkSources = dtLinkSources.NewRow();
                                    exportCounterLinkSources += 1;
                                    pbExport.Text = exportCounterLinkSources.ToString() + " out of " + hyperlinkExists.ToString() + " link sources";
                                    pbExport.Value1 = exportCounterLinkSources;
                                    if (exportCounterLinkSources % 50 == 0)
                                    {
                                        Application.DoEvents();
                                    }
                                }

                                worksheetNewLinkSources.Cells["A1"].PutValue("ReplaceMagic - Link Sources export");
                                worksheetNewLinkSources.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                                worksheetNewLinkSources.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                                worksheetNewLinkSources.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                                worksheetNewLinkSources.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                                worksheetNewLinkSources.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                                worksheetNewLinkSources.Cells.ImportDataTable(dtLinkSources, true, "A5");
                                // A5:L5 covers the 12 link-source columns.
                                var rangeLinkSources = workbookNew.Worksheets[numericSheet].Cells.CreateRange("A5:L5");
                                var styleLinkSourcescells = workbookNew.CreateStyle();
                                styleLinkSourcescells.Font.IsBold = true;
                                styleLinkSourcescells.Pattern = BackgroundType.Solid;
                                styleLinkSourcescells.ForegroundColor = Color.LightBlue;
                                rangeLinkSources.SetStyle(styleLinkSourcescells);
                                worksheetNewLinkSources.PageSetup.Orientation = PageOrientationType.Landscape;
                                workbookNew.Worksheets[numericSheet].AutoFitColumns();
                                Application.DoEvents();
                                dtLinkSources.Dispose();
                            }

                            // Pivot Tables
                            try
                            {
                                // Pivot tables: the row count of gridPivotTables, or 0 if reading
                                // it throws, decides whether the 'Pivot Tables' sheet is added.
                                hyperlinkExists = Project.frmMain.gridPivotTables.Rows.Count;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var ex1 = ex;
                                hyperlinkExists = 0;
                                ProjectData.ClearProjectError();
                            }

                            if (hyperlinkExists > 0)
                            {
                                numericSheet += 1;
                                var worksheetNewPivots = workbookNew.Worksheets.Add("Pivot Tables");
                                var dtPivots = new DataTable("PivotTables");
                                // Ten pivot columns, 0 to 9, match the A5:J5 header range styled
                                // below.
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[0].Name.ToString(), Type.GetType("System.String"));
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[1].Name.ToString(), Type.GetType("System.String"));
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[2].Name.ToString(), Type.GetType("System.String"));
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[3].Name.ToString(), Type.GetType("System.String"));
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[4].Name.ToString(), Type.GetType("System.String"));
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[5].Name.ToString(), Type.GetType("System.String"));
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[6].Name.ToString(), Type.GetType("System.String"));
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[7].Name.ToString(), Type.GetType("System.String"));
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[8].Name.ToString(), Type.GetType("System.String"));
                                dtPivots.Columns.Add(Project.frmMain.gridPivotTables.Columns[9].Name.ToString(), Type.GetType("System.String"));
                                var drPivots = dtPivots.NewRow();
                                int exportCounterPivot = 0;
                                pbExport.Minimum = 0;
                                pbExport.Value1 = 0;
                                pbExport.Text = "Exporting pivot tables";
                                pbExport.Maximum = hyperlinkExists;
                                pbExport.Visible = true;
                                lblExportLocation.Visible = false;
                                foreach (Telerik.WinControls.UI.GridViewRowInfo x in Project.frmMain.gridPivotTables.Rows)
                                {
                                    drPivots[0] = x.Cells[0].Value;
                                    drPivots[1] = x.Cells[1].Value;
                                    drPivots[2] = x.Cells[2].Value;
                                    drPivots[3] = x.Cells[3].Value;
                                    drPivots[4] = x.Cells[4].Value;
                                    drPivots[5] = x.Cells[5].Value;
                                    drPivots[6] = x.Cells[6].Value;
                                    drPivots[7] = x.Cells[7].Value;
                                    drPivots[8] = x.Cells[8].Value;
                                    drPivots[9] = x.Cells[9].Value;
                                    dtPivots.Rows.Add(drPivots);
                                    drPivots = dtPivots.NewRow();
                                    exportCounterPivot += 1;
                                    pbExport.Text = exportCounterPivot.ToString() + " out of " + hyperlinkExists.ToString() + " pivot tables";
                                    pbExport.Value1 = exportCounterPivot;
                                    if (exportCounterPivot % 50 == 0)
                                    {
                                        Application.DoEvents();
                                    }
                                }

                                worksheetNewPivots.Cells["A1"].PutValue("ReplaceMagic - Pivot tables export");
                                worksheetNewPivots.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                                worksheetNewPivots.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                                worksheetNewPivots.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                                worksheetNewPivots.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                                worksheetNewPivots.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                                worksheetNewPivots.Cells.ImportDataTable(dtPivots, true, "A5");
                                var rangePivot = workbookNew.Worksheets[numericSheet].Cells.CreateRange("A5:J5");
                                var stylePivotcells = workbookNew.CreateStyle();
                                stylePivotcells.Font.IsBold = true;
                                stylePivotcells.Pattern = BackgroundType.Solid;
                                stylePivotcells.ForegroundColor = Color.LightBlue;
                                rangePivot.SetStyle(stylePivotcells);
                                worksheetNewPivots.PageSetup.Orientation = PageOrientationType.Landscape;
                                workbookNew.Worksheets[numericSheet].AutoFitColumns();
                                Application.DoEvents();
                                dtPivots.Dispose();
                            }

                            // Bad Documents
                            try
                            {
                                // The 'Bad Documents' sheet is fed from gridAdditionalInfo and
                                // copies only its first three columns, styled as A5:C5.
                                hyperlinkExists = Project.frmMain.gridAdditionalInfo.Rows.Count;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var ex1 = ex;
                                hyperlinkExists = 0;
                                ProjectData.ClearProjectError();
                            }

                            if (hyperlinkExists > 0)
                            {
                                numericSheet += 1;
                                var worksheetNewBadDocuments = workbookNew.Worksheets.Add("Bad Documents");
                                var dtBadDocuments = new DataTable("BadDocuments");
                                dtBadDocuments.Columns.Add(Project.frmMain.gridAdditionalInfo.Columns[0].Name.ToString(), Type.GetType("System.String"));
                                dtBadDocuments.Columns.Add(Project.frmMain.gridAdditionalInfo.Columns[1].Name.ToString(), Type.GetType("System.String"));
                                dtBadDocuments.Columns.Add(Project.frmMain.gridAdditionalInfo.Columns[2].Name.ToString(), Type.GetType("System.String"));
                                var drBadDocuments = dtBadDocuments.NewRow();
                                // A counter local to this block. It carries the pivot block's name
                                // but counts bad-document rows, starting again from 0.
                                int exportCounterPivot = 0;
                                pbExport.Minimum = 0;
                                pbExport.Value1 = 0;
                                pbExport.Text = "Exporting bad documents";
                                pbExport.Maximum = hyperlinkExists;
                                pbExport.Visible = true;
                                lblExportLocation.Visible = false;
                                foreach (Telerik.WinControls.UI.GridViewRowInfo x in Project.frmMain.gridAdditionalInfo.Rows)
                                {
                                    drBadDocuments[0] = x.Cells[0].Value;
                                    drBadDocuments[1] = x.Cells[1].Value;
                                    drBadDocuments[2] = x.Cells[2].Value;
                                    dtBadDocuments.Rows.Add(drBadDocuments);
                                    drBadDocuments = dtBadDocuments.NewRow();
                                    exportCounterPivot += 1;
                                    pbExport.Text = exportCounterPivot.ToString() + " out of " + hyperlinkExists.ToString() + " bad documents";
                                    pbExport.Value1 = exportCounterPivot;
                                    if (exportCounterPivot % 50 == 0)
                                    {
                                        Application.DoEvents();
                                    }
                                }

                                var rangeBadDocuments = workbookNew.Worksheets[numericSheet].Cells.CreateRange("A5:C5");
                                worksheetNewBadDocuments.Cells["A1"].PutValue("ReplaceMagic - Bad documents export");
                                worksheetNewBadDocuments.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                                worksheetNewBadDocuments.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                                worksheetNewBadDocuments.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                                worksheetNewBadDocuments.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                                worksheetNewBadDocuments.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                                worksheetNewBadDocuments.Cells.ImportDataTable(dtBadDocuments, true, "A5");
                                var styleBadDocumentscells = workbookNew.CreateStyle();
                                styleBadDocumentscells.Font.IsBold = true;
                                styleBadDocumentscells.Pattern = BackgroundType.Solid;
                                styleBadDocumentscells.ForegroundColor = Color.LightBlue;
                                rangeBadDocuments.SetStyle(styleBadDocumentscells);
                                worksheetNewBadDocuments.PageSetup.Orientation = PageOrientationType.Landscape;
                                workbookNew.Worksheets[numericSheet].AutoFitColumns();
                                Application.DoEvents();
                                dtBadDocuments.Dispose();
                            }

                            // Saving can take a while for large workbooks, so the status text is
                            // set first and painted with DoEvents.
                            pbExport.Text = "Saving document, please wait!";
                            Application.DoEvents();
                            // Format dispatch for the single save of the whole workbook. Only the
                            // CSV branch uses txtOptions, so the separator and the ASCII or UTF-16
                            // choice made earlier affect CSV output only. XLSX goes through
                            // XlsSaveOptions, while HTML and PDF use plain SaveFormat values.
                            switch (exporterType)
                            {
                                case FileFormatType.Csv:
                                    {
                                        workbookNew.Save(filePath, txtOptions);
                                        break;
                                    }

                                case FileFormatType.Xlsx:
                                    {
                                        workbookNew.Save(filePath, new XlsSaveOptions(SaveFormat.Xlsx));
                                        break;
                                    }

                                case FileFormatType.Html:
                                    {
                                        workbookNew.Save(filePath, SaveFormat.Html);
                                        break;
                                    }

                                case FileFormatType.Pdf:
                                    {
                                        workbookNew.Save(filePath, SaveFormat.Pdf);
                                        break;
                                    }

                                default:
                                    {
                                        workbookNew.Save(filePath, new XlsSaveOptions(SaveFormat.Xlsx));
                                        break;
                                    }
                            }

                            pbExport.Text = "Done";
                            Application.DoEvents();
                            // The completion message is modal, so the bar still reads 'Done' while
                            // it is open. Only after the user dismisses it is the bar hidden and
                            // the link to the exported file shown.
                            Interaction.MsgBox("Export done!", MsgBoxStyle.Information, "ReplaceMagic - Export");
                            pbExport.Visible = false;
                            lblExportLocation.Visible = true;
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        // Shown when the main grid itself is missing. A grid with zero rows still
                        // goes through the dialog and produces a sheet holding only the title
                        // block and headers.
                        Interaction.MsgBox("Nothing to export!", MsgBoxStyle.Exclamation, "Export notification");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the format setup, the dialog, table building or the save ends
                // up here. The user sees a fixed message with folder hints and a layout-file name,
                // and only the exception's Message text is passed to MMain.WriteToLog. The
                // progress bar and link label are left in whatever state the failure reached.
                // SetProjectError and ClearProjectError set and then reset the Visual Basic Err
                // object around the handling.
                ProjectData.SetProjectError(ex);
                var ex1 = ex;
                Interaction.MsgBox("Problem with export!" + Constants.vbCrLf + Constants.vbCrLf + @"Please check folders:" + Constants.vbCrLf + Constants.vbCrLf + @"c:\Users\YOUR_USER\AppData\Roaming\ReplaceMagic" + Constants.vbCrLf + @"c:\Users\YOUR_USER\AppData\Roaming\ReplaceMagic" + Constants.vbCrLf + @"c:\ProgramData\ReplaceMagic" + Constants.vbCrLf + Constants.vbCrLf + "and delete file gridFindDocumentsLayout.xml if exists.", MsgBoxStyle.Exclamation, "Export issues");
                MMain.WriteToLog(ex1.Message, "", "", "Find documents - Export Grid");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Builds one 'Found documents' sheet in which each document from MMain.myTSCFindDocuments
        /// is followed by its own hyperlinks, OLE links, link sources and pivot tables, each group
        /// introduced by a header row. The data comes from the shared collections rather than the
        /// grid rows. The grid's column count still decides whether the '# Broken Links' column
        /// exists.
        /// </summary>
        private void PrepareExportDetailed()
        {
            FileFormatType exporterType;
            if (chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                exporterType = FileFormatType.Csv;
            }
            else if (chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                exporterType = FileFormatType.Xlsx;
            }
            else if (chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                exporterType = FileFormatType.Html;
            }
            else
            {
                exporterType = FileFormatType.Pdf;
            }

            try
            {
                {
                    var withBlock = new SaveFileDialog();
                    var txtOptions = new TxtSaveOptions();
                    txtOptions.Separator = Convert.ToChar(MMain.FDImportDelimiter);
                    switch (exporterType)
                    {
                        case FileFormatType.Csv:
                            {
                                if (Operators.CompareString(MMain.FileExportType, "ASCII", false) == 0)
                                {
                                    txtOptions.Encoding = System.Text.Encoding.ASCII;
                                }
                                else
                                {
                                    txtOptions.Encoding = System.Text.Encoding.Unicode;
                                }

                                withBlock.Filter = "CSV files (*.csv)|*.csv";
                                break;
                            }

                        case FileFormatType.Xlsx:
                            {
                                withBlock.Filter = "Excel files (*.xlsx)|*.xlsx";
                                break;
                            }

                        case FileFormatType.Html:
                            {
                                withBlock.Filter = "HTML files (*.html)|*.html";
                                break;
                            }

                        case FileFormatType.Pdf:
                            {
                                withBlock.Filter = "PDF files (*.pdf)|*.pdf";
                                break;
                            }

                        default:
                            {
                                withBlock.Filter = "Excel files (*.xlsx)|*.xlsx";
                                break;
                            }
                    }

                    withBlock.FileName = "ReplaceMagic - Find Documents detailed export";
                    if (!Information.IsNothing(Project.frmMain.gridFindDocuments))
                    {
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            string filePath = withBlock.FileName;
                            ExportLocation = filePath;
                            var workbookNew = new Workbook();
                            workbookNew.Settings.CheckExcelRestriction = false;
                            workbookNew.Worksheets.Clear();
                            var worksheetNewFindDocuments = workbookNew.Worksheets.Add("Found documents");
                            var dtFindDocuments = new DataTable("FoundDocuments");
                            // Fixed headings replace the grid's header texts. When the grid has
                            // exactly 16 columns, '# Broken Links' is inserted after '# Pivot
                            // Tables', so File Size and every later heading move one place right:
                            // File Size is column 9 with 15 columns and column 10 with 16.
                            dtFindDocuments.Columns.Add("Folder");
                            dtFindDocuments.Columns.Add("Filename");
                            dtFindDocuments.Columns.Add("Extension");
                            dtFindDocuments.Columns.Add("Template Name");
                            dtFindDocuments.Columns.Add("Template Path");
                            dtFindDocuments.Columns.Add("# Hyperlinks");
                            dtFindDocuments.Columns.Add("# OLE Links");
                            dtFindDocuments.Columns.Add("# Link Sources");
                            dtFindDocuments.Columns.Add("# Pivot Tables");
                            if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                            {
                                dtFindDocuments.Columns.Add("# Broken Links");
                            }

                            dtFindDocuments.Columns.Add("File Size");
                            dtFindDocuments.Columns.Add("Is ReadOnly?");
                            dtFindDocuments.Columns.Add("Last Modification Date");
                            dtFindDocuments.Columns.Add("Last Access Date");
                            dtFindDocuments.Columns.Add("Owner");
                            dtFindDocuments.Columns.Add("SharePoint URL");
                            var drFindDocuments = dtFindDocuments.NewRow();
                            // The maximum comes from the grid's row count plus one, while the loop
                            // walks the collection. The two counts can differ, which is why the
                            // counter is clamped further down.
                            int decorator = Project.frmMain.gridFindDocuments.Rows.Count + 1;
                            int exportCounter = 0;
                            int counterHyperlinks = 0;
                            pbExport.Minimum = 0;
                            pbExport.Value1 = 0;
                            pbExport.Text = "";
                            pbExport.Maximum = decorator;
                            pbExport.Visible = true;
                            lblExportLocation.Visible = false;
                            // lastDocument holds the path of the item written last in the current
                            // section and is empty at the start of each section. hyperlinkDocument
                            // holds the current item's path for comparison with it.
                            string lastDocument = "";
                            string hyperlinkDocument = "";
                            // The current document is also stored in the shared
                            // MMain.ExportFindDocuments, and the Where lambdas below read that
                            // shared field when they are enumerated. The assignment must therefore
                            // happen before the inner loops run; moving it later would filter the
                            // links by the previous document.
                            foreach (var ExportFindDocuments in MMain.myTSCFindDocuments)
                            {
                                MMain.ExportFindDocuments = ExportFindDocuments;
                                // Two row layouts match the two column layouts above. With 16 grid
                                // columns, BrokenLinksCounter goes into column 9 and every later
                                // field moves up one index.
                                if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                                {
                                    drFindDocuments[0] = MMain.ExportFindDocuments.Folder;
                                    drFindDocuments[1] = MMain.ExportFindDocuments.Filename;
                                    drFindDocuments[2] = MMain.ExportFindDocuments.Extension;
                                    drFindDocuments[3] = MMain.ExportFindDocuments.TemplateName;
                                    drFindDocuments[4] = MMain.ExportFindDocuments.TemplatePath;
                                    drFindDocuments[5] = MMain.ExportFindDocuments.NumberOfHyperlinks;
                                    drFindDocuments[6] = MMain.ExportFindDocuments.NumberOfOLELinks;
                                    drFindDocuments[7] = MMain.ExportFindDocuments.NumberOfLinkSources;
                                    drFindDocuments[8] = MMain.ExportFindDocuments.NumberOfPivotTables;
                                    drFindDocuments[9] = MMain.ExportFindDocuments.BrokenLinksCounter;
                                    drFindDocuments[10] = MMain.ExportFindDocuments.FileSize;
                                    drFindDocuments[11] = MMain.ExportFindDocuments.IsReadOnly;
                                    drFindDocuments[12] = MMain.ExportFindDocuments.LastModificationDate;
                                    drFindDocuments[13] = MMain.ExportFindDocuments.LastAccessDate;
                                    drFindDocuments[14] = MMain.ExportFindDocuments.Owner;
                                    drFindDocuments[15] = MMain.ExportFindDocuments.SharePointURL;
                                }
                                else
                                {
                                    drFindDocuments[0] = MMain.ExportFindDocuments.Folder;
                                    drFindDocuments[1] = MMain.ExportFindDocuments.Filename;
                                    drFindDocuments[2] = MMain.ExportFindDocuments.Extension;
                                    drFindDocuments[3] = MMain.ExportFindDocuments.TemplateName;
                                    drFindDocuments[4] = MMain.ExportFindDocuments.TemplatePath;
                                    drFindDocuments[5] = MMain.ExportFindDocuments.NumberOfHyperlinks;
                                    drFindDocuments[6] = MMain.ExportFindDocuments.NumberOfOLELinks;
                                    drFindDocuments[7] = MMain.ExportFindDocuments.NumberOfLinkSources;
                                    drFindDocuments[8] = MMain.ExportFindDocuments.NumberOfPivotTables;
                                    drFindDocuments[9] = MMain.ExportFindDocuments.FileSize;
                                    drFindDocuments[10] = MMain.ExportFindDocuments.IsReadOnly;
                                    drFindDocuments[11] = MMain.ExportFindDocuments.LastModificationDate;
                                    drFindDocuments[12] = MMain.ExportFindDocuments.LastAccessDate;
                                    drFindDocuments[13] = MMain.ExportFindDocuments.Owner;
                                    drFindDocuments[14] = MMain.ExportFindDocuments.SharePointURL;
                                }

                                // The document row is added before any of its detail rows, so in
                                // the sheet each group of hyperlink, OLE, link-source and pivot
                                // rows sits directly below the document it belongs to.
                                dtFindDocuments.Rows.Add(drFindDocuments);
                                drFindDocuments = dtFindDocuments.NewRow();
                                // This guard checks only the collection as a whole. When the
                                // collection has items but none for this document, the loop body
                                // never runs and no HYPERLINKS header is written for it.
                                if (MMain.myTSCHyperlinks.Count > 0)
                                {
                                    // Keeps the items whose Folder and Filename both equal the
                                    // current document's, compared with ordinary string equality;
                                    // & is the non-short-circuit operator on the two booleans. The
                                    // Select is an identity projection.
                                    foreach (var exportHyperlinks in MMain.myTSCHyperlinks.Where(hpl => hpl.Folder == MMain.ExportFindDocuments.Folder & hpl.Filename == MMain.ExportFindDocuments.Filename).Select(hpl => hpl))
                                    {
                                        MMain.ExportHyperlinks = exportHyperlinks;
                                        // Compares the folder-backslash-filename paths with a
                                        // binary, case-sensitive comparison before any row is
                                        // written for this item.
                                        if (Operators.CompareString(MMain.ExportHyperlinks.Folder + "\\" + MMain.ExportHyperlinks.Filename, MMain.ExportFindDocuments.Folder + "\\" + MMain.ExportFindDocuments.Filename, false) == 0)
                                        {
                                            // counterHyperlinks acts as a flag: 0 means no header
                                            // row has been written yet for this section of this
                                            // document. On the first matching item a header row is
                                            // written and the flag is set to 1, so later items add
                                            // only detail rows.
                                            if (counterHyperlinks == 0)
                                            {
                                                // Header row: column 0 is empty, column 1 carries
                                                // the section name, and every other column holds
                                                // '---', including column 15 when it exists.
                                                drFindDocuments[0] = "";
                                                drFindDocuments[1] = "HYPERLINKS";
                                                drFindDocuments[2] = "---";
                                                drFindDocuments[3] = "---";
                                                drFindDocuments[4] = "---";
                                                drFindDocuments[5] = "---";
                                                drFindDocuments[6] = "---";
                                                drFindDocuments[7] = "---";
                                                drFindDocuments[8] = "---";
                                                drFindDocuments[9] = "---";
                                                drFindDocuments[10] = "---";
                                                drFindDocuments[11] = "---";
                                                drFindDocuments[12] = "---";
                                                drFindDocuments[13] = "---";
                                                drFindDocuments[14] = "---";
                                                if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                                                {
                                                    drFindDocuments[15] = "---";
                                                }

                                                dtFindDocuments.Rows.Add(drFindDocuments);
                                                drFindDocuments = dtFindDocuments.NewRow();
                                                counterHyperlinks = 1;
                                            }
                                            else
                                            {
                                                // For the second and later items, the item's path is
                                                // compared with the path of the row written last.
                                                // The loop stops at the first item whose path
                                                // differs from a non-empty lastDocument, and no
                                                // detail row is written for that item.
                                                hyperlinkDocument = MMain.ExportHyperlinks.Folder + "\\" + MMain.ExportHyperlinks.Filename;
                                                if (Operators.CompareString(lastDocument, hyperlinkDocument, false) != 0 & Operators.CompareString(lastDocument, "", false) != 0)
                                                {
                                                    break;
                                                }
                                            }

                                            // Detail rows leave columns 0 and 1 empty, so they
                                            // read as indented under the document. Their values
                                            // sit under the document headings: the link title
                                            // under 'Extension', the hyperlink under 'Template
                                            // Name', the existence flag under 'Template Path', and
                                            // so on up to the SharePoint URL in column 11. Columns
                                            // 12 to 14 are empty, and column 15, when present,
                                            // holds '---'.
                                            drFindDocuments[0] = "";
                                            drFindDocuments[1] = "";
                                            drFindDocuments[2] = MMain.ExportHyperlinks.LinkTitle;
                                            drFindDocuments[3] = MMain.ExportHyperlinks.Hyperlink;
                                            drFindDocuments[4] = MMain.ExportHyperlinks.HyperlinkExists;
                                            drFindDocuments[5] = MMain.ExportHyperlinks.Position;
                                            drFindDocuments[6] = MMain.ExportHyperlinks.Filename;
                                            drFindDocuments[7] = MMain.ExportHyperlinks.Folder;
                                            drFindDocuments[8] = MMain.ExportHyperlinks.LastModificationDate;
                                            drFindDocuments[9] = MMain.ExportHyperlinks.LastAccessDate;
                                            drFindDocuments[10] = MMain.ExportHyperlinks.Owner;
                                            drFindDocuments[11] = MMain.ExportHyperlinks.SharePointURL;
                                            drFindDocuments[12] = "";
                                            drFindDocuments[13] = "";
                                            drFindDocuments[14] = "";
                                            if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                                            {
                                                drFindDocuments[15] = "---";
                                            }

                                            dtFindDocuments.Rows.Add(drFindDocuments);
                                            drFindDocuments = dtFindDocuments.NewRow();
                                            // Remembers this item's path for the comparison made
                                            // on the next item.
                                            lastDocument = MMain.ExportHyperlinks.Folder + "\\" + MMain.ExportHyperlinks.Filename;
                                        }
                                    }

                                    // Resetting the flag after the loop makes the next section,
                                    // and the next document's hyperlink section, start with its
                                    // own header row. The reset sits inside the Count guard, so it
                                    // runs only when the collection had items.
                                    counterHyperlinks = 0;
                                }

                                // lastDocument and hyperlinkDocument are cleared between sections,
                                // so the path comparison in the OLE loop starts fresh instead of
                                // using the last hyperlink's path.
                                lastDocument = "";
                                hyperlinkDocument = "";
                                if (MMain.myTSCOLE.Count > 0)
                                {
                                    // OLE section with the same structure: filter to the current
                                    // document, write the 'OLE LINKS' header row once, then one
                                    // detail row per item.
                                    foreach (var exportOLE in MMain.myTSCOLE.Where(ole => ole.Folder == MMain.ExportFindDocuments.Folder & ole.Filename == MMain.ExportFindDocuments.Filename).Select(ole => ole))
                                    {
                                        MMain.ExportOLE = exportOLE;
                                        if (Operators.CompareString(MMain.ExportOLE.Folder + "\\" + MMain.ExportOLE.Filename, MMain.ExportFindDocuments.Folder + "\\" + MMain.ExportFindDocuments.Filename, false) == 0)
                                        {
                                            if (counterHyperlinks == 0)
                                            {
                                                drFindDocuments[0] = "";
                                                drFindDocuments[1] = "OLE LINKS";
                                                drFindDocuments[2] = "---";
                                                drFindDocuments[3] = "---";
                                                drFindDocuments[4] = "---";
                                                drFindDocuments[5] = "---";
                                                drFindDocuments[6] = "---";
                                                drFindDocuments[7] = "---";
                                                drFindDocuments[8] = "---";
                                                drFindDocuments[9] = "---";
                                                drFindDocuments[10] = "---";
                                                drFindDocuments[11] = "---";
                                                drFindDocuments[12] = "---";
                                                drFindDocuments[13] = "---";
                                                drFindDocuments[14] = "---";
                                                if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                                                {
                                                    drFindDocuments[15] = "---";
                                                }

                                                dtFindDocuments.Rows.Add(drFindDocuments);
                                                drFindDocuments = dtFindDocuments.NewRow();
                                                counterHyperlinks = 1;
                                            }
                                            else
                                            {
                                                hyperlinkDocument = MMain.ExportOLE.Folder + "\\" + MMain.ExportOLE.Filename;
                                                if (Operators.CompareString(lastDocument, hyperlinkDocument, false) != 0 & Operators.CompareString(lastDocument, "", false) != 0)
                                                {
                                                    break;
                                                }
                                            }

                                            // OLE detail layout: object, position and existence
                                            // flag in columns 2 to 4, the worksheet in column 5,
                                            // then file name, folder, dates, owner and SharePoint
                                            // URL in columns 6 to 11.
                                            drFindDocuments[0] = "";
                                            drFindDocuments[1] = "";
                                            drFindDocuments[2] = MMain.ExportOLE.OLEObject;
                                            drFindDocuments[3] = MMain.ExportOLE.OLEObjectPosition;
                                            drFindDocuments[4] = MMain.ExportOLE.OLEObjectExists;
                                            drFindDocuments[5] = MMain.ExportOLE.Worksheet;
                                            drFindDocuments[6] = MMain.ExportOLE.Filename;
                                            drFindDocuments[7] = MMain.ExportOLE.Folder;
                                            drFindDocuments[8] = MMain.ExportOLE.LastModificationDate;
                                            drFindDocuments[9] = MMain.ExportOLE.LastAccessDate;
                                            drFindDocuments[10] = MMain.ExportOLE.Owner;
                                            drFindDocuments[11] = MMain.ExportOLE.SharePointURL;
                                            drFindDocuments[12] = "";
                                            drFindDocuments[13] = "";
                                            drFindDocuments[14] = "";
                                            if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                                            {
                                                drFindDocuments[15] = "---";
                                            }

                                            dtFindDocuments.Rows.Add(drFindDocuments);
                                            drFindDocuments = dtFindDocuments.NewRow();
                                            lastDocument = MMain.ExportOLE.Folder + "\\" + MMain.ExportOLE.Filename;
                                        }
                                    }

                                    counterHyperlinks = 0;
                                }

                                lastDocument = "";
                                hyperlinkDocument = "";
                                if (MMain.myTSCLinkSources.Count > 0)
                                {
                                    // Link-source section, introduced by a 'LINK SOURCES' header
                                    // row on the first match for the current document.
                                    foreach (var exportLinkSources in MMain.myTSCLinkSources.Where(ls => ls.Folder == MMain.ExportFindDocuments.Folder & ls.Filename == MMain.ExportFindDocuments.Filename).Select(ls => ls))
                                    {
                                        MMain.ExportLinkSources = exportLinkSources;
                                        if (Operators.CompareString(MMain.ExportLinkSources.Folder + "\\" + MMain.ExportLinkSources.Filename, MMain.ExportFindDocuments.Folder + "\\" + MMain.ExportFindDocuments.Filename, false) == 0)
                                        {
                                            if (counterHyperlinks == 0)
                                            {
                                                drFindDocuments[0] = "";
                                                drFindDocuments[1] = "LINK SOURCES";
                                                drFindDocuments[2] = "---";
                                                drFindDocuments[3] = "---";
                                                drFindDocuments[4] = "---";
                                                drFindDocuments[5] = "---";
                                                drFindDocuments[6] = "---";
                                                drFindDocuments[7] = "---";
                                                drFindDocuments[8] = "---";
                                                drFindDocuments[9] = "---";
                                                drFindDocuments[10] = "---";
                                                drFindDocuments[11] = "---";
                                                drFindDocuments[12] = "---";
                                                drFindDocuments[13] = "---";
                                                drFindDocuments[14] = "---";
                                                if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                                                {
                                                    drFindDocuments[15] = "---";
                                                }

                                                dtFindDocuments.Rows.Add(drFindDocuments);
                                                drFindDocuments = dtFindDocuments.NewRow();
                                                counterHyperlinks = 1;
                                            }
                                            else
                                            {
                                                hyperlinkDocument = MMain.ExportLinkSources.Folder + "\\" + MMain.ExportLinkSources.Filename;
                                                if (Operators.CompareString(lastDocument, hyperlinkDocument, false) != 0 & Operators.CompareString(lastDocument, "", false) != 0)
                                                {
                                                    break;
                                                }
                                            }

                                            // Link sources carry one field more than the other
                                            // sections. Name, connection info, source file,
                                            // command and existence flag occupy columns 2 to 6, so
                                            // file name, folder, dates, owner and SharePoint URL
                                            // move to columns 7 to 12, leaving only 13 and 14
                                            // empty.
                                            drFindDocuments[0] = "";
                                            drFindDocuments[1] = "";
                                            drFindDocuments[2] = MMain.ExportLinkSources.Name;
                                            drFindDocuments[3] = MMain.ExportLinkSources.ConnectionInfo;
                                            drFindDocuments[4] = MMain.ExportLinkSources.SourceFile;
                                            drFindDocuments[5] = MMain.ExportLinkSources.Command;
                                            drFindDocuments[6] = MMain.ExportLinkSources.LinkExists;
                                            drFindDocuments[7] = MMain.ExportLinkSources.Filename;
                                            drFindDocuments[8] = MMain.ExportLinkSources.Folder;
                                            drFindDocuments[9] = MMain.ExportLinkSources.LastModificationDate;
                                            drFindDocuments[10] = MMain.ExportLinkSources.LastAccessDate;
                                            drFindDocuments[11] = MMain.ExportLinkSources.Owner;
                                            drFindDocuments[12] = MMain.ExportLinkSources.SharePointURL;
                                            drFindDocuments[13] = "";
                                            drFindDocuments[14] = "";
                                            if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                                            {
                                                drFindDocuments[15] = "---";
                                            }

                                            dtFindDocuments.Rows.Add(drFindDocuments);
                                            drFindDocuments = dtFindDocuments.NewRow();
                                            lastDocument = MMain.ExportLinkSources.Folder + "\\" + MMain.ExportLinkSources.Filename;
                                        }
                                    }

                                    counterHyperlinks = 0;
                                }

                                lastDocument = "";
                                hyperlinkDocument = "";
                                if (MMain.myTSCPivotTables.Count > 0)
                                {
                                    // Pivot-table section, introduced by a 'PIVOT TABLES' header
                                    // row on the first match.
                                    foreach (var exportPivot in MMain.myTSCPivotTables.Where(pvt => pvt.Folder == MMain.ExportFindDocuments.Folder & pvt.Filename == MMain.ExportFindDocuments.Filename).Select(pvt => pvt))
                                    {
                                        MMain.ExportPivot = exportPivot;
                                        if (Operators.CompareString(MMain.ExportPivot.Folder + "\\" + MMain.ExportPivot.Filename, MMain.ExportFindDocuments.Folder + "\\" + MMain.ExportFindDocuments.Filename, false) == 0)
                                        {
                                            if (counterHyperlinks == 0)
                                            {
                                                drFindDocuments[0] = "";
                                                drFindDocuments[1] = "PIVOT TABLES";
                                                drFindDocuments[2] = "---";
                                                drFindDocuments[3] = "---";
                                                drFindDocuments[4] = "---";
                                                drFindDocuments[5] = "---";
                                                drFindDocuments[6] = "---";
                                                drFindDocuments[7] = "---";
                                                drFindDocuments[8] = "---";
                                                drFindDocuments[9] = "---";
                                                drFindDocuments[10] = "---";
                                                drFindDocuments[11] = "---";
                                                drFindDocuments[12] = "---";
                                                drFindDocuments[13] = "---";
                                                drFindDocuments[14] = "---";
                                                if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                                                {
                                                    drFindDocuments[15] = "---";
                                                }

                                                dtFindDocuments.Rows.Add(drFindDocuments);
                                                drFindDocuments = dtFindDocuments.NewRow();
                                                counterHyperlinks = 1;
                                            }
                                            else
                                            {
                                                hyperlinkDocument = MMain.ExportPivot.Folder + "\\" + MMain.ExportPivot.Filename;
                                                if (Operators.CompareString(lastDocument, hyperlinkDocument, false) != 0 & Operators.CompareString(lastDocument, "", false) != 0)
                                                {
                                                    break;
                                                }
                                            }

                                            drFindDocuments[0] = "";
                                            drFindDocuments[1] = "";
                                            // Pivot detail layout: name in column 2, SourceFile
                                            // written to both column 3 and column 4, worksheet in
                                            // column 5, then file name, folder, dates, owner and
                                            // SharePoint URL in columns 6 to 11.
                                            drFindDocuments[2] = MMain.ExportPivot.Name;
                                            drFindDocuments[3] = MMain.ExportPivot.SourceFile;
                                            drFindDocuments[4] = MMain.ExportPivot.SourceFile;
                                            drFindDocuments[5] = MMain.ExportPivot.Worksheet;
                                            drFindDocuments[6] = MMain.ExportPivot.Filename;
                                            drFindDocuments[7] = MMain.ExportPivot.Folder;
                                            drFindDocuments[8] = MMain.ExportPivot.LastModificationDate;
                                            drFindDocuments[9] = MMain.ExportPivot.LastAccessDate;
                                            drFindDocuments[10] = MMain.ExportPivot.Owner;
                                            drFindDocuments[11] = MMain.ExportPivot.SharePointURL;
                                            drFindDocuments[12] = "";
                                            drFindDocuments[13] = "";
                                            drFindDocuments[14] = "";
                                            if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                                            {
                                                drFindDocuments[15] = "---";
                                            }

                                            dtFindDocuments.Rows.Add(drFindDocuments);
                                            drFindDocuments = dtFindDocuments.NewRow();
                                            lastDocument = MMain.ExportPivot.Folder + "\\" + MMain.ExportPivot.Filename;
                                        }
                                    }

                                    counterHyperlinks = 0;
                                }

                                // Counts documents, not rows written. The clamp keeps Value1
                                // within the bar's maximum when the collection holds more
                                // documents than the grid has rows. With 10 grid rows the maximum
                                // is 11, and a 12th document leaves the counter at 11 instead of
                                // raising it to 12.
                                exportCounter += 1;
                                // decorator is converted to text and back to a number for both the
                                // comparison and the assignment; the values compared are the same
                                // integers.
                                if (exportCounter > Conversions.ToDouble(decorator.ToString()))
                                {
                                    exportCounter = Conversions.ToInteger(decorator.ToString());
                                }

                                pbExport.Text = exportCounter.ToString() + " out of " + decorator.ToString() + " documents";
                                pbExport.Value1 = exportCounter;
                                // After clamping, the counter can stay on a multiple of 50 for
                                // several documents, and DoEvents then runs for each of them. With
                                // 99 grid rows the cap is 100, so every document past the 100th
                                // triggers it.
                                if (exportCounter % 50 == 0)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // Sheet index 0 is the only sheet this builder creates, the same one
                            // held in worksheetNewFindDocuments.
                            var cellExportFindDocuments = workbookNew.Worksheets[0].Cells;
                            if (exporterType == FileFormatType.Csv & chkPrepareImportFiles.Checked)
                            {
                                worksheetNewFindDocuments.Cells.ImportDataTable(dtFindDocuments, true, "A1");
                            }
                            else
                            {
                                worksheetNewFindDocuments.Cells["A1"].PutValue("ReplaceMagic - Find documents");
                                worksheetNewFindDocuments.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                                worksheetNewFindDocuments.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                                worksheetNewFindDocuments.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                                worksheetNewFindDocuments.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                                worksheetNewFindDocuments.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                                // Section header rows and their '---' fillers are imported as
                                // ordinary data rows, so they appear inline below the single
                                // styled heading row.
                                worksheetNewFindDocuments.Cells.ImportDataTable(dtFindDocuments, true, "A5");
                                var stylecells = workbookNew.CreateStyle();
                                stylecells.Font.IsBold = true;
                                stylecells.Pattern = BackgroundType.Solid;
                                stylecells.ForegroundColor = Color.LightBlue;
                                // A5:O5 styles 15 header cells. In the 16-column layout the 16th
                                // heading, SharePoint URL at P5, keeps the default style.
                                cellExportFindDocuments.CreateRange("A5:O5").SetStyle(stylecells);
                            }

                            worksheetNewFindDocuments.PageSetup.Orientation = PageOrientationType.Landscape;
                            // Column widths are fitted after all document and detail rows are in,
                            // so long link values also widen the columns they share with the
                            // document fields.
                            workbookNew.Worksheets[0].AutoFitColumns();
                            pbExport.Text = "Saving document, please wait!";
                            Application.DoEvents();
                            // Save dispatch identical to the multi-sheet builder's; only CSV uses
                            // the separator and encoding options prepared at the top.
                            switch (exporterType)
                            {
                                case FileFormatType.Csv:
                                    {
                                        workbookNew.Save(filePath, txtOptions);
                                        break;
                                    }

                                case FileFormatType.Xlsx:
                                    {
                                        workbookNew.Save(filePath, new XlsSaveOptions(SaveFormat.Xlsx));
                                        break;
                                    }

                                case FileFormatType.Html:
                                    {
                                        workbookNew.Save(filePath, SaveFormat.Html);
                                        break;
                                    }

                                case FileFormatType.Pdf:
                                    {
                                        workbookNew.Save(filePath, SaveFormat.Pdf);
                                        break;
                                    }

                                default:
                                    {
                                        workbookNew.Save(filePath, new XlsSaveOptions(SaveFormat.Xlsx));
                                        break;
                                    }
                            }

                            pbExport.Text = "Done";
                            Application.DoEvents();
                            // Same finish as the multi-sheet builder: a modal message while the
                            // bar reads 'Done', then the bar is hidden and the link is shown.
                            Interaction.MsgBox("Export done!", MsgBoxStyle.Information, "ReplaceMagic - Export");
                            pbExport.Visible = false;
                            lblExportLocation.Visible = true;
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        Interaction.MsgBox("Nothing to export!", MsgBoxStyle.Exclamation, "Export notification");
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex1 = ex;
                // Failures are logged under the same 'Find documents - Export Grid' label as the
                // other builders, so the log entry alone does not show which layout was running.
                Interaction.MsgBox("Problem with export!" + Constants.vbCrLf + Constants.vbCrLf + @"Please check folders:" + Constants.vbCrLf + Constants.vbCrLf + @"c:\Users\YOUR_USER\AppData\Roaming\ReplaceMagic" + Constants.vbCrLf + @"c:\Users\YOUR_USER\AppData\Roaming\ReplaceMagic" + Constants.vbCrLf + @"c:\ProgramData\ReplaceMagic" + Constants.vbCrLf + Constants.vbCrLf + "and delete file gridFindDocumentsLayout.xml if exists.", MsgBoxStyle.Exclamation, "Export issues");
                MMain.WriteToLog(ex1.Message, "", "", "Find documents - Export Grid");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Copies the found-documents grid, as displayed, into one sheet. The column and cell
        /// handling matches the first sheet of the multi-sheet export, without the extra sheets.
        /// This builder runs when neither layout flag is set.
        /// </summary>
        private void PrepareExportNoDB()
        {
            FileFormatType exporterType;
            if (chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                exporterType = FileFormatType.Csv;
            }
            else if (chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                exporterType = FileFormatType.Xlsx;
            }
            else if (chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                exporterType = FileFormatType.Html;
            }
            else
            {
                exporterType = FileFormatType.Pdf;
            }

            try
            {
                {
                    var withBlock = new SaveFileDialog();
                    var txtOptions = new TxtSaveOptions();
                    txtOptions.Separator = Convert.ToChar(MMain.FDImportDelimiter);
                    switch (exporterType)
                    {
                        case FileFormatType.Csv:
                            {
                                if (Operators.CompareString(MMain.FileExportType, "ASCII", false) == 0)
                                {
                                    txtOptions.Encoding = System.Text.Encoding.ASCII;
                                }
                                else
                                {
                                    txtOptions.Encoding = System.Text.Encoding.Unicode;
                                }

                                withBlock.Filter = "CSV files (*.csv)|*.csv";
                                break;
                            }

                        case FileFormatType.Xlsx:
                            {
                                withBlock.Filter = "Excel files (*.xlsx)|*.xlsx";
                                break;
                            }

                        case FileFormatType.Html:
                            {
                                withBlock.Filter = "HTML files (*.html)|*.html";
                                break;
                            }

                        case FileFormatType.Pdf:
                            {
                                withBlock.Filter = "PDF files (*.pdf)|*.pdf";
                                break;
                            }

                        default:
                            {
                                withBlock.Filter = "Excel files (*.xlsx)|*.xlsx";
                                break;
                            }
                    }

                    withBlock.FileName = "ReplaceMagic - Find Documents export";
                    if (!Information.IsNothing(Project.frmMain.gridFindDocuments))
                    {
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            string filePath = withBlock.FileName;
                            ExportLocation = filePath;
                            var workbookNew = new Workbook();
                            workbookNew.Settings.CheckExcelRestriction = false;
                            workbookNew.Worksheets.Clear();
                            var worksheetNewFindDocuments = workbookNew.Worksheets.Add("Found documents");
                            var dtFindDocuments = new DataTable("FoundDocuments");
                            // This column setup is the same as the multi-sheet builder's first
                            // sheet, so a change to one column layout needs the same change in
                            // both places.
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[0].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[1].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[2].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[3].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[4].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[5].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[6].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[7].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[8].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[9].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[10].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[11].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[12].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[13].HeaderText.ToString(), Type.GetType("System.String"));
                            dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[14].HeaderText.ToString(), Type.GetType("System.String"));
                            if (Project.frmMain.gridFindDocuments.Columns.Count == 16)
                            {
                                dtFindDocuments.Columns.Add(Project.frmMain.gridFindDocuments.Columns[15].HeaderText.ToString(), Type.GetType("System.String"));
                            }

                            var drFindDocuments = dtFindDocuments.NewRow();
                            // The progress maximum is again one above the row count. For example,
                            // 250 rows give a maximum of 251, and DoEvents runs after rows 50,
                            // 100, 150, 200 and 250.
                            int decorator = Project.frmMain.gridFindDocuments.Rows.Count + 1;
                            int exportCounter = 0;
                            pbExport.Minimum = 0;
                            pbExport.Value1 = 0;
                            pbExport.Text = "";
                            pbExport.Maximum = decorator;
                            pbExport.Visible = true;
                            lblExportLocation.Visible = false;
                            foreach (Telerik.WinControls.UI.GridViewRowInfo x in Project.frmMain.gridFindDocuments.Rows)
                            {
                                // A null cell value throws on ToString and ends the export in the
                                // catch below. The delimiter-token replacement matches the other
                                // grid-copy builder.
                                drFindDocuments[0] = x.Cells[0].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[1] = x.Cells[1].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[2] = x.Cells[2].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[3] = x.Cells[3].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[4] = x.Cells[4].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[5] = x.Cells[5].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[6] = x.Cells[6].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[7] = x.Cells[7].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[8] = x.Cells[8].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[9] = x.Cells[9].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[10] = x.Cells[10].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[11] = x.Cells[11].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[12] = x.Cells[12].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[13] = x.Cells[13].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                drFindDocuments[14] = x.Cells[14].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                if (x.Cells.Count == 16)
                                {
                                    drFindDocuments[15] = x.Cells[15].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
                                }

                                dtFindDocuments.Rows.Add(drFindDocuments);
                                drFindDocuments = dtFindDocuments.NewRow();
                                exportCounter += 1;
                                pbExport.Text = exportCounter.ToString() + " out of " + decorator.ToString() + " documents";
                                pbExport.Value1 = exportCounter;
                                if (exportCounter % 50 == 0)
                                {
                                    Application.DoEvents();
                                }
                            }

                            var cellExportFindDocuments = workbookNew.Worksheets[0].Cells;
                            // The bare A1 import is chosen only for CSV with the prepare-import
                            // box on; HTML, PDF and XLSX always get the title block.
                            if (exporterType == FileFormatType.Csv & chkPrepareImportFiles.Checked)
                            {
                                worksheetNewFindDocuments.Cells.ImportDataTable(dtFindDocuments, true, "A1");
                            }
                            else
                            {
                                worksheetNewFindDocuments.Cells["A1"].PutValue("ReplaceMagic - Find documents");
                                worksheetNewFindDocuments.Cells["A2"].PutValue("Folder: " + MMain.StartFolder);
                                worksheetNewFindDocuments.Cells["B2"].PutValue("Subfolders included: " + MMain.StartSubFolders.ToString());
                                worksheetNewFindDocuments.Cells["A3"].PutValue("Start: " + MMain.StartProcessing.ToString());
                                worksheetNewFindDocuments.Cells["B3"].PutValue("End: " + MMain.EndProcessing.ToString());
                                worksheetNewFindDocuments.Cells["C3"].PutValue("Duration: " + (MMain.EndProcessing - MMain.StartProcessing).ToString());
                                worksheetNewFindDocuments.Cells.ImportDataTable(dtFindDocuments, true, "A5");
                                var stylecells = workbookNew.CreateStyle();
                                stylecells.Font.IsBold = true;
                                stylecells.Pattern = BackgroundType.Solid;
                                stylecells.ForegroundColor = Color.LightBlue;
                                // This builder styles A5 to P5, 16 cells. With a 15-column table,
                                // the styled range therefore reaches one empty cell past the last
                                // heading.
                                cellExportFindDocuments.CreateRange("A5:P5").SetStyle(stylecells);
                            }

                            worksheetNewFindDocuments.PageSetup.Orientation = PageOrientationType.Landscape;
                            workbookNew.Worksheets[0].AutoFitColumns();
                            pbExport.Text = "Saving document, please wait!";
                            Application.DoEvents();
                            switch (exporterType)
                            {
                                case FileFormatType.Csv:
                                    {
                                        workbookNew.Save(filePath, txtOptions);
                                        break;
                                    }

                                case FileFormatType.Xlsx:
                                    {
                                        workbookNew.Save(filePath, new XlsSaveOptions(SaveFormat.Xlsx));
                                        break;
                                    }

                                case FileFormatType.Html:
                                    {
                                        workbookNew.Save(filePath, SaveFormat.Html);
                                        break;
                                    }

                                case FileFormatType.Pdf:
                                    {
                                        workbookNew.Save(filePath, SaveFormat.Pdf);
                                        break;
                                    }

                                default:
                                    {
                                        workbookNew.Save(filePath, new XlsSaveOptions(SaveFormat.Xlsx));
                                        break;
                                    }
                            }

                            pbExport.Text = "Done";
                            Application.DoEvents();
                            Interaction.MsgBox("Export done!", MsgBoxStyle.Information, "ReplaceMagic - Export");
                            pbExport.Visible = false;
                            lblExportLocation.Visible = true;
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        // Shown when the main grid is missing. This box is titled 'Export issues',
                        // the same title as the error box below.
                        Interaction.MsgBox("Nothing to expert!", MsgBoxStyle.Exclamation, "Export issues");
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex1 = ex;
                // Same error handling as the other builders: a fixed message with folder hints,
                // then only the exception message goes to the log.
                Interaction.MsgBox("Problem with export!" + Constants.vbCrLf + Constants.vbCrLf + @"Please check folders:" + Constants.vbCrLf + Constants.vbCrLf + @"c:\Users\YOUR_USER\AppData\Roaming\ReplaceMagic" + Constants.vbCrLf + @"c:\Users\YOUR_USER\AppData\Roaming\ReplaceMagic" + Constants.vbCrLf + @"c:\ProgramData\ReplaceMagic" + Constants.vbCrLf + Constants.vbCrLf + "and delete file gridFindDocumentsLayout.xml if exists.", MsgBoxStyle.Exclamation, "Export issues");
                MMain.WriteToLog(ex1.Message, "", "", "Find documents - Export Grid");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Turns a value into text for a single-quoted SQL literal. Null becomes the empty string;
        /// otherwise ToString is called and each single quote is doubled, so it's becomes it''s.
        /// Nothing else is changed, and the caller still has to wrap the result in quotes.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Calls the five DropAndCreate methods on a new cDBWork. It then builds one string of
        /// INSERT statements for the found documents and one for the hyperlinks, straight from the
        /// MMain collections, and passes each string to FireSQL in a single call. The time taken by
        /// the hyperlink part is shown in a message box at the end.
        /// </summary>
        private void PrepareExportDBCollection()
        {
            var w = new cDBWork();
            w.DropAndCreateGridScanDocuments();
            w.DropAndCreateGridHyperlinks();
            w.DropAndCreateGridOLE();
            w.DropAndCreateGridLinkSources();
            w.DropAndCreateGridPivot();
            // folderID and counter are never changed in this method, so every inserted row carries
            // FolderID 0 and DocumentID 0. exportCounter only feeds the progress text.
            int decorator, exportCounter = 0, counter = 0, folderID = 0;
            decorator = MMain.myTSCFindDocuments.Count;
            pbExport.Minimum = 0;
            pbExport.Value1 = 0;
            pbExport.Text = "";
            pbExport.Maximum = decorator;
            pbExport.Visible = true;
            lblExportLocation.Visible = false;
            pbExport.Text = "Inserting gridScanDocuments content";
            string sqlOut = "";
            // Each document appends one INSERT statement ending in a semicolon to sqlOut. The
            // string grows with every record and is sent in one FireSQL call after the loop.
            foreach (var i in MMain.myTSCFindDocuments)
            {
                // The column order is Col0 Extension, Col1 Filename, Col2 FileSize, Col3 Folder,
                // and so on to Col13 TemplatePath, whose last part is the template's name. The
                // number fields are concatenated directly inside quotes, without SqlText.
                sqlOut = sqlOut + "INSERT INTO [gridScanDocuments] (FolderID, DocumentID, Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13)  VALUES (" + folderID + ", " + counter + ", '" + SqlText(i.Extension) + "', '" + SqlText(i.Filename) + "', '" + SqlText(i.FileSize) + "', '" + SqlText(i.Folder) + "', '" + SqlText(i.IsReadOnly) + "', '" + SqlText(i.LastAccessDate) + "', '" + SqlText(i.LastModificationDate) + "', '" + i.NumberOfHyperlinks + "', '" + i.NumberOfOLELinks + "', '" + i.NumberOfLinkSources + "', '" + i.NumberOfPivotTables + "', '" + i.BrokenLinksCounter + "', '" + SqlText(i.Owner) + "', '" + SqlText(i.TemplatePath) + "');";

                // The text is written before the increment, so for 3 documents it reads 0, 1 and 2
                // 'from 3'. This loop has no DoEvents call, and pbExport.Value1 is not advanced.
                pbExport.Text = exportCounter.ToString() + " from  " + decorator.ToString() + " records inserted";
                exportCounter += 1;
            }

            // The whole document batch goes to w.FireSQL in one call. If the collection is empty,
            // an empty string is passed.
            w.FireSQL(sqlOut);
            // The hyperlink pass counts from 1, so its texts run from '1 from N' to 'N from N',
            // unlike the document pass.
            exportCounter = 1;
            // decorator now holds the hyperlink collection's count and is used only in the
            // progress text.
            decorator = MMain.myTSCHyperlinks.Count;
            // One DoEvents between the passes lets the document-pass text paint before the
            // hyperlink pass begins.
            Application.DoEvents();

            pbExport.Text = "Inserting gridHyperlinks content";
            // Timing starts before the hyperlink string is built. The span therefore covers both
            // the string building, with its per-item DoEvents, and the FireSQL call.
            var sqlTimer = DateAndTime.Now;
            sqlOut = "";
            foreach (var i in MMain.myTSCHyperlinks)
            {
                // Hyperlink fields fill Col0 to Col8, each through SqlText; Col9 to Col13 are
                // written as empty string literals.
                sqlOut = sqlOut + "INSERT INTO [gridHyperlinks] (FolderID, DocumentID, Col0, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12, Col13)  VALUES (" + folderID + ", " + counter + ", '" + SqlText(i.Filename) + "', '" + SqlText(i.Folder) + "', '" + SqlText(i.Hyperlink) + "', '" + SqlText(i.HyperlinkExists) + "', '" + SqlText(i.LastAccessDate) + "', '" + SqlText(i.LastModificationDate) + "', '" + SqlText(i.LinkTitle) + "', '" + SqlText(i.Owner) + "', '" + SqlText(i.Position) + "', '', '', '', '', '');";

                pbExport.Text = exportCounter.ToString() + " from  " + decorator.ToString() + " records inserted";
                exportCounter += 1;
                // DoEvents runs for every hyperlink rather than every 50th, so the status repaints
                // for each item while the SQL string grows.
                Application.DoEvents();
            }

            w.FireSQL(sqlOut);
            // The elapsed TimeSpan is shown in its default text form, hours, minutes and seconds
            // with fractions, in a modal box before the method returns.
            var span = DateAndTime.Now - sqlTimer; // Returns a TimeSpan.
            Interaction.MsgBox(span.ToString(), MsgBoxStyle.OkOnly);
        }

        /// <summary>
        /// Returns a cell's text with the import delimiter replaced by the FDIMPORTSEPARATOR token.
        /// Any exception, such as a null Value or an index past the row's cells, is swallowed and
        /// '-' is returned, so one bad cell does not stop a database pass.
        /// </summary>
        private static string ReadCell(Telerik.WinControls.UI.GridViewRowInfo row, int index)
        {
            try
            {
                return row.Cells[index].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return "-";
            }
        }

        /// <summary>
        /// Calls Replace on the cell's Value through Visual Basic late binding, so the call is
        /// resolved at run time against whatever type the value has. A value without a matching
        /// Replace method throws, and '-' is returned. For a string value, the result equals
        /// ReadCell's.
        /// </summary>
        private static string ReadCellLateBound(Telerik.WinControls.UI.GridViewRowInfo row, int index)
        {
            try
            {
                // Args carries the delimiter and the token. CopyBack marks the first argument as
                // one that the late-bound call may copy back.
                object[] Args = { MMain.FDImportDelimiter, "FDIMPORTSEPARATOR" };
                bool[] CopyBack = { true, false };
                object hyp = NewLateBinding.LateGet(row.Cells[index].Value, null, "Replace", Args, null, null, CopyBack);
                // If CopyBack[0] is still true after the call, Args[0] is converted to a string
                // and written back into the shared MMain.FDImportDelimiter. Reading a cell can
                // therefore update the delimiter that the other exports use.
                if (CopyBack[0])
                {
                    MMain.FDImportDelimiter = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(Args[0]), typeof(string));
                }

                return Conversions.ToString(hyp);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return "-";
            }
        }

        /// <summary>
        /// Sends the main form's grids to cDBWork insert calls row by row. First comes a header
        /// record made of the found-documents column names, then every found-documents row, then
        /// the hyperlink, OLE, link-source and pivot grids. Before that, the method calls the five
        /// DropAndCreate methods and finds the positions of the Folder and Document columns, which
        /// are passed with every insert.
        /// </summary>
        private void PrepareExportDB()
        {
            var w = new cDBWork();
            w.DropAndCreateGridScanDocuments();
            w.DropAndCreateGridHyperlinks();
            w.DropAndCreateGridOLE();
            w.DropAndCreateGridLinkSources();
            w.DropAndCreateGridPivot();
            int folderCell = 0, fileCell = 0;
            var loopTo = Project.frmMain.gridFindDocuments.Columns.Count - 1;
            string g;
            // Scans the Name of every column. A later match overwrites an earlier one, and a
            // missing column leaves its index at 0, the first column.
            for (int counter = 0; counter <= loopTo; counter++)
            {
                g = Project.frmMain.gridFindDocuments.Columns[counter].Name.ToString();
                if (Operators.CompareString(g, "Folder", false) == 0)
                {
                    folderCell = counter;
                }
                else if (Operators.CompareString(g, "Document", false) == 0)
                {
                    fileCell = counter;
                }
            }

            // Only this first maximum is applied to pbExport. The later sections recompute
            // decorator for their text but keep this Maximum, and this method never advances
            // Value1.
            int decorator = Project.frmMain.gridFindDocuments.Rows.Count + 1;
            int exportCounter = 0;
            pbExport.Minimum = 0;
            pbExport.Value1 = 0;
            pbExport.Text = "";
            pbExport.Maximum = decorator;
            pbExport.Visible = true;
            lblExportLocation.Visible = false;
            pbExport.Text = "Inserting gridScanDocuments content";
            var findColumns = Project.frmMain.gridFindDocuments.Columns;
            // The first call passes the names of columns 0 to 13 in place of cell values, so the
            // header record goes in ahead of the data rows. Only 14 columns are sent; grid columns
            // from index 14 onward are not passed here.
            w.InsertGridScanDocuments(folderCell, fileCell, findColumns[0].Name.ToString(), findColumns[1].Name.ToString(), findColumns[2].Name.ToString(), findColumns[3].Name.ToString(), findColumns[4].Name.ToString(), findColumns[5].Name.ToString(), findColumns[6].Name.ToString(), findColumns[7].Name.ToString(), findColumns[8].Name.ToString(), findColumns[9].Name.ToString(), findColumns[10].Name.ToString(), findColumns[11].Name.ToString(), findColumns[12].Name.ToString(), findColumns[13].Name.ToString());
            foreach (Telerik.WinControls.UI.GridViewRowInfo row in Project.frmMain.gridFindDocuments.Rows)
            {
                // Data rows call ToString directly rather than ReadCell, and this method has no
                // try block. A null cell value therefore throws out of PrepareExportDB to its
                // caller.
                w.InsertGridScanDocuments(folderCell, fileCell,
                    row.Cells[0].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[1].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[2].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[3].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[4].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[5].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[6].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[7].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[8].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[9].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[10].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[11].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[12].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"),
                    row.Cells[13].Value.ToString().Replace(MMain.FDImportDelimiter, "FDIMPORTSEPARATOR"));
                // The counter starts at 0 and the total is the row count plus one, so with 20 rows
                // the text runs from '0 from 21' to '19 from 21'. This loop has no DoEvents call.
                pbExport.Text = exportCounter.ToString() + " from  " + decorator.ToString() + " records inserted";
                exportCounter += 1;
            }

            exportCounter = 1;
            // Each later section restarts the counter at 1 and recomputes decorator as its grid's
            // row count plus one. For example, 40 hyperlink rows read '1 from 41' up to '40 from
            // 41'.
            decorator = Project.frmMain.gridHyperlinks.Rows.Count + 1;
            Application.DoEvents();
            pbExport.Text = "Inserting gridHyperlinks content";
            var sqlTimer = DateAndTime.Now;
            foreach (Telerik.WinControls.UI.GridViewRowInfo row in Project.frmMain.gridHyperlinks.Rows)
            {
                // Hyperlink rows pass an empty string in the slot after the two column indexes.
                // Cells 0 to 8 go through ReadCell, except cell 3, which goes through
                // ReadCellLateBound, followed by four trailing empty strings. A failing cell
                // becomes '-' instead of stopping the pass.
                w.InsertGridHyperlinks(folderCell, fileCell, "", ReadCell(row, 0), ReadCell(row, 1), ReadCell(row, 2), ReadCellLateBound(row, 3), ReadCell(row, 4), ReadCell(row, 5), ReadCell(row, 6), ReadCell(row, 7), ReadCell(row, 8), "", "", "", "");
                pbExport.Text = exportCounter.ToString() + " from  " + decorator.ToString() + " records inserted";
                exportCounter += 1;
                Application.DoEvents();
            }

            // The timed span covers only the hyperlink loop. The modal box waits for the user
            // before the OLE pass starts.
            var span = DateAndTime.Now - sqlTimer;
            Interaction.MsgBox(span.ToString(), MsgBoxStyle.OkOnly);
            exportCounter = 1;
            decorator = Project.frmMain.gridOLELinks.Rows.Count + 1;
            Application.DoEvents();
            pbExport.Text = "Inserting gridOLELinks content";
            foreach (Telerik.WinControls.UI.GridViewRowInfo row in Project.frmMain.gridOLELinks.Rows)
            {
                // OLE rows use the same argument layout as hyperlink rows: cells 0 to 8, with cell
                // 3 read late-bound.
                w.InsertGridOLE(folderCell, fileCell, "", ReadCell(row, 0), ReadCell(row, 1), ReadCell(row, 2), ReadCellLateBound(row, 3), ReadCell(row, 4), ReadCell(row, 5), ReadCell(row, 6), ReadCell(row, 7), ReadCell(row, 8), "", "", "", "");
                pbExport.Text = exportCounter.ToString() + " from  " + decorator.ToString() + " records inserted";
                exportCounter += 1;
                Application.DoEvents();
            }

            exportCounter = 1;
            decorator = Project.frmMain.gridLinkSources.Rows.Count + 1;
            Application.DoEvents();
            pbExport.Text = "Inserting gridLinkSources content";
            foreach (Telerik.WinControls.UI.GridViewRowInfo row in Project.frmMain.gridLinkSources.Rows)
            {
                // Link-source rows send cells 0 to 9, one more than the other grids, followed by
                // three trailing empty strings instead of four.
                w.InsertGridLinkSources(folderCell, fileCell, "", ReadCell(row, 0), ReadCell(row, 1), ReadCell(row, 2), ReadCellLateBound(row, 3), ReadCell(row, 4), ReadCell(row, 5), ReadCell(row, 6), ReadCell(row, 7), ReadCell(row, 8), ReadCell(row, 9), "", "", "");
                pbExport.Text = exportCounter.ToString() + " from  " + decorator.ToString() + " records inserted";
                exportCounter += 1;
                Application.DoEvents();
            }

            exportCounter = 1;
            decorator = Project.frmMain.gridPivotTables.Rows.Count + 1;
            Application.DoEvents();
            pbExport.Text = "Inserting gridPivotTables content";
            foreach (Telerik.WinControls.UI.GridViewRowInfo row in Project.frmMain.gridPivotTables.Rows)
            {
                // Pivot rows send cells 0 to 7, followed by five trailing empty strings.
                w.InsertGridPivot(folderCell, fileCell, "", ReadCell(row, 0), ReadCell(row, 1), ReadCell(row, 2), ReadCellLateBound(row, 3), ReadCell(row, 4), ReadCell(row, 5), ReadCell(row, 6), ReadCell(row, 7), "", "", "", "", "");
                pbExport.Text = exportCounter.ToString() + " from  " + decorator.ToString() + " records inserted";
                exportCounter += 1;
                Application.DoEvents();
            }

            // Clears the status text. The progress bar stays visible and the link label stays
            // hidden, since this pass writes no file of its own.
            pbExport.Text = "";
            Application.DoEvents();
        }

        /// <summary>
        /// Styles the caption of an HTML table export: red background, double font size, and white
        /// bold text with the caption 'My Table Caption'. ColorTranslator.ToHtml turns the colours
        /// into HTML colour strings.
        /// </summary>
        private void exporter_HTMLTableCaptionFormatting(object sender, Telerik.WinControls.UI.Export.HTML.HTMLTableCaptionFormattingEventArgs e)
        {
            e.TableCaptionElement.Styles.Add("background-color", ColorTranslator.ToHtml(Color.Red));
            e.TableCaptionElement.Styles.Add("font-size", "200%");
            e.TableCaptionElement.Styles.Add("color", ColorTranslator.ToHtml(Color.White));
            e.TableCaptionElement.Styles.Add("font-weight", "bold");
            e.CaptionText = "My Table Caption";
        }

        /// <summary>
        /// Format radio buttons: turning one on turns the other three off, and for every format
        /// except CSV it also forces the prepare-import box off and disables it. Each Off
        /// assignment raises that button's own handler, so switching away from CSV runs the CSV
        /// handler's else branch, which re-enables both layout boxes.
        /// </summary>
        private void chkExportToExcel_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToExcel.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkPrepareImportFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkPrepareImportFiles.Enabled = false;
            }
        }

        /// <summary>
        /// CSV is the only format that enables the prepare-import box. It also disables both layout
        /// boxes and turns them off. Those Off changes run the layout handlers, which clear
        /// ReportViewMerged or ReportViewSplit if that box had been on.
        /// </summary>
        private void chkExportToCSV_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToCSV.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkPrepareImportFiles.Enabled = true;
                chkDetailedExportMerged.Enabled = false;
                chkDetailedExportMerged.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkDetailedExportSplit.Enabled = false;
                chkDetailedExportSplit.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
            else
            {
                // Leaving CSV re-enables the layout boxes but does not turn them back on.
                chkDetailedExportMerged.Enabled = true;
                chkDetailedExportSplit.Enabled = true;
            }
        }

        /// <summary>
        /// PDF follows the Excel pattern. It is also the format the builders fall back to when none
        /// of the other three buttons is on.
        /// </summary>
        private void chkExportToPDF_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToPDF.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToHTML.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkPrepareImportFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkPrepareImportFiles.Enabled = false;
            }
        }

        /// <summary>
        /// HTML follows the same pattern. The layout boxes are left as they are here; if CSV was
        /// the previous choice, the CSV handler has already re-enabled them.
        /// </summary>
        private void chkExportToHTML_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkExportToHTML.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkExportToPDF.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkPrepareImportFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkPrepareImportFiles.Enabled = false;
            }
        }

        /// <summary>
        /// Handler for the merged-layout box, which keeps the shared flags in step. On sets
        /// ReportViewMerged, clears ReportViewSplit, and turns the split and prepare-import boxes
        /// off; Off clears only ReportViewMerged. The flags are set before the split box is turned
        /// off, and the split handler's Off branch then clears ReportViewSplit again, which leaves
        /// the same result.
        /// </summary>
        private void chkDetailedExport_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkDetailedExportMerged.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.ReportViewMerged = true;
                MMain.ReportViewSplit = false;
                chkDetailedExportSplit.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkPrepareImportFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
            else
            {
                MMain.ReportViewMerged = false;
            }
        }

        /// <summary>
        /// Turning the prepare-import box on turns both layout boxes off, and through their
        /// handlers that clears the matching layout flags. Turning it off changes nothing else.
        /// </summary>
        private void chkPrepareImportFiles_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkPrepareImportFiles.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkDetailedExportMerged.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkDetailedExportSplit.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Split-layout box, the mirror of the merged handler. On turns the merged and
        /// prepare-import boxes off, then sets ReportViewSplit and clears ReportViewMerged; Off
        /// clears only ReportViewSplit.
        /// </summary>
        private void chkDetailedExportSplit_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkDetailedExportSplit.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkDetailedExportMerged.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkPrepareImportFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                MMain.ReportViewSplit = true;
                MMain.ReportViewMerged = false;
            }
            else
            {
                MMain.ReportViewSplit = false;
            }
        }

        /// <summary>
        /// Passes the stored export path to explorer.exe as its argument. ExportLocation is kept
        /// for the life of the form instance, so after a second export the link points at the newer
        /// file.
        /// </summary>
        private void lblExportLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("explorer.exe", ExportLocation);
        }
    }
}
