/*
 * Builds the main window in code: a page view with one read-only grid per result row type, whose
 * columns come from that type's public properties, a status strip, and a menu assembled from
 * menu-name and entry-text pairs. Every menu entry except Scan opens a screen modally. A location
 * entry replaces ScanLocations only when its screen is confirmed, and the file-type entry sets
 * FileTypes and the status label. Data moves through the static MMain fields: screens leave their
 * choices there, ShowMatchView filters the MMain result queues into the mv* lists before opening
 * the match view, and RefreshGrids copies the queues into the grids. InitializeComponent must
 * create pvResults before AddGrid adds pages to it, and mnuMain before AddMenus fills it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cynotia.ReplaceMagic.GridArrays;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// The main window: the seven result grids, the chosen file filter and modification date, and the
    /// menu that opens the screens.
    /// </summary>
    public partial class frmMain : RadForm
    {
        /// <summary>
        /// RefreshGrids fills each grid from the MMain queue of its row type. A grid's column names
        /// equal the property names of that type, except the Find Documents Filename column, which
        /// is renamed to Document.
        /// </summary>
        internal RadGridView gridFindDocuments;
        internal RadGridView gridHyperlinks;
        internal RadGridView gridOLELinks;
        internal RadGridView gridLinkSources;
        internal RadGridView gridPivotTables;
        internal RadGridView gridSearchReplace;
        internal RadGridView gridAdditionalInfo;
        internal RadLabel lblFileFilter;
        internal RadLabel lblModificationDate;
        internal RadButton btnFDActiveDocuments;
        internal RadPageView pvResults;
        internal MenuStrip mnuMain;
        // Kept between showings: the browser hides on OK/Cancel and keeps its tree and picks.
        internal FrmSharePointBrowser spBrowser;

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The headers are set by column position, so they follow the property order of
        /// ArrayFindDocuments, and ShowMatchView reads columns 0 and 1 by position in the same way;
        /// a property added ahead of these fields shifts both. The fill-docked page view is added
        /// first, so WinForms docks it last, into the space the bottom status panel and the top
        /// menu leave.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "Documents, links and replacements";
            Size = new System.Drawing.Size(1200, 760);
            StartPosition = FormStartPosition.CenterScreen;
            pvResults = new RadPageView { Dock = DockStyle.Fill, Name = "pvResults" };
            gridFindDocuments = AddGrid("Find Documents", "gridFindDocuments", typeof(ArrayFindDocuments));
            gridHyperlinks = AddGrid("Hyperlinks", "gridHyperlinks", typeof(ArrayHyperlinks));
            gridOLELinks = AddGrid("OLE", "gridOLELinks", typeof(ArrayOLEObjects));
            gridLinkSources = AddGrid("Link Sources", "gridLinkSources", typeof(ArrayLinkSources));
            gridPivotTables = AddGrid("Pivot Tables", "gridPivotTables", typeof(ArrayPivotTables));
            gridSearchReplace = AddGrid("Search&Replace", "gridSearchReplace", typeof(ArraySearchReplace));
            gridAdditionalInfo = AddGrid("AdditionalInfo", "gridAdditionalInfo", typeof(ArrayAdditionalInfo));
            // The exports look up the Find Documents file column by the name "Document" and take its
            // header texts as their column names.
            gridFindDocuments.Columns["Filename"].Name = "Document";
            var headers = new[] { "Folder", "Filename", "Extension", "Template Name", "Template Path", "# Hyperlinks", "# OLE Links", "# Link Sources", "# Pivot Tables", "# Broken Links", "File Size", "Is ReadOnly?", "Last Modification Date", "Last Access Date", "Owner", "SharePoint URL" };
            for (int i = 0; i < headers.Length; i++)
            {
                gridFindDocuments.Columns[i].HeaderText = headers[i];
            }
            var status = new Panel { Dock = DockStyle.Bottom, Height = 30, Name = "pnlStatus" };
            lblFileFilter = new RadLabel { Name = "lblFileFilter", Text = "File types: all", Location = new System.Drawing.Point(6, 6), AutoSize = true };
            lblModificationDate = new RadLabel { Name = "lblModificationDate", Text = "", Location = new System.Drawing.Point(400, 6), AutoSize = true };
            btnFDActiveDocuments = new RadButton { Name = "btnFDActiveDocuments", Text = "Active Documents", Location = new System.Drawing.Point(640, 3), Size = new System.Drawing.Size(150, 24) };
            btnFDActiveDocuments.Click += (s, e) => ShowActiveDocuments();
            gridFindDocuments.CellDoubleClick += (s, e) => ShowMatchView();
            status.Controls.AddRange(new Control[] { lblFileFilter, lblModificationDate, btnFDActiveDocuments });
            mnuMain = new MenuStrip { Dock = DockStyle.Top, Name = "mnuMain" };
            Controls.Add(pvResults);
            Controls.Add(status);
            Controls.Add(mnuMain);
            MainMenuStrip = mnuMain;
            AddMenus();
            ResumeLayout(false);
        }

        /// <summary>
        /// Each public instance property of the row type becomes one column, named and bound by the
        /// property name. The page's name is "pv" plus the grid name without its first four
        /// letters, so "gridHyperlinks" gives "pvHyperlinks". With AllowAddNewRow off and ReadOnly
        /// on, the grid has no new-row line and cannot be edited.
        /// </summary>
        private RadGridView AddGrid(string title, string name, Type row)
        {
            var grid = new RadGridView { Dock = DockStyle.Fill, Name = name, ReadOnly = true, AutoGenerateColumns = false };
            grid.MasterTemplate.AllowAddNewRow = false;
            foreach (var property in row.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                grid.Columns.Add(property.Name, property.Name).FieldName = property.Name;
            }
            var page = new RadPageViewPage { Text = title, Name = "pv" + name.Substring(4) };
            page.Controls.Add(grid);
            pvResults.Controls.Add(page);
            return grid;
        }

        /// <summary>The screens that nothing else opens.</summary>
        private void AddMenus()
        {
            // AddMenu creates each top menu the first time its name is used, so the menus appear
            // in this order: Locations, Actions, Results, Reports, Tools, Help.
            AddMenu("Locations", "Folders...", ChooseFolders);
            AddMenu("Locations", "Documents...", ChooseDocuments);
            AddMenu("Locations", "File Search...", ChooseFolder);
            AddMenu("Locations", "Import Found Files...", ImportFoundFiles);
            AddMenu("Locations", "File Types...", ChooseFileTypes);
            AddMenu("Locations", "Modified Since...", () => ShowScreen(new frmCalendar()));
            AddMenu("Locations", "SharePoint...", ChooseSharePoint);
            AddMenu("Locations", "SharePoint Search...", () => ShowScreen(new FrmSharePointSearch()));
            // Run disables the Actions entries for as long as the scan or the replacement lasts.
            AddMenu("Actions", "Scan", () => Run(ScanDocuments));
            AddMenu("Actions", "Search and Replace...", () => Run(SearchAndReplace));
            AddMenu("Results", "Scanning Summary...", () => ShowScreen(new FrmResultSummary()));
            AddMenu("Results", "Replacement Summary...", () => ShowScreen(new FrmResultSummaryReplacement()));
            AddMenu("Results", "Match View...", ShowMatchView);
            // A new screen shows neither detailed kind, so the kind its Save reads starts unset too.
            AddMenu("Reports", "Export All Results...", () =>
            {
                MMain.ReportViewMerged = MMain.ReportViewSplit = false;
                ShowScreen(new frmReportViewSelector());
            });
            AddMenu("Reports", "Hyperlinks...", () => ShowScreen(new frmHyperlinksReportChooser()));
            AddMenu("Reports", "OLE Objects...", () => ShowScreen(new frmOLEReportChooser()));
            AddMenu("Reports", "Link Sources...", () => ShowScreen(new frmLinkSourcesReportChooser()));
            AddMenu("Reports", "Pivot Tables...", () => ShowScreen(new frmTablesReportChooser()));
            AddMenu("Reports", "Replacements...", () => ShowScreen(new frmSearchReplaceReportChooser()));
            AddMenu("Reports", "Additional Info...", () => ShowScreen(new frmAdditionalInfoReportChooser()));
            // Configuration is opened through the My.MyProject.Forms instance instead of
            // ShowScreen, so it is not disposed when it closes.
            AddMenu("Tools", "Configuration...", () => My.MyProject.Forms.FrmConfigurationTabbed.ShowDialog(this));
            AddMenu("Tools", "Job Wizard...", () => ShowScreen(new FrmJobWizard()));
            AddMenu("Tools", "Language...", () => ShowScreen(new FrmLocalization()));
            AddMenu("Tools", "Office Restart...", () => ShowScreen(new FrmOfficeReboot()));
            AddMenu("Help", "License...", () => ShowScreen(new FrmLicense()));
            AddMenu("Help", "About...", () => ShowScreen(new frmAbout()));
        }

        private void ChooseFolders()
        {
            // The using block keeps the screen alive after ShowDialog, so its choices can still be
            // read. If it is canceled, ScanLocations and ScanSubfolders keep their earlier values.
            using (var folders = new FrmScanFolders())
            {
                folders.ShowDialog(this);
                if (!folders.Canceled())
                {
                    ScanLocations.Clear();
                    // The choice comes back as one string joined by " | ", with empty pieces
                    // dropped: "C:\a | D:\b" becomes two locations. ScanSubfolders is read from
                    // MMain, where the screen leaves it.
                    ScanLocations.AddRange(folders.getSelectedFolders().Split(new[] { " | " }, StringSplitOptions.RemoveEmptyEntries));
                    ScanSubfolders = MMain.frmScanFoldersSubfolders;
                }
            }
        }

        private void ChooseDocuments()
        {
            using (var documents = new FrmScanFiles())
            {
                documents.ShowDialog(this);
                if (!documents.Canceled())
                {
                    ScanLocations.Clear();
                    // The "FILE(S): " prefix is removed wherever it occurs before the split, so
                    // "FILE(S): C:\a.docx | C:\b.xlsx" gives two paths.
                    ScanLocations.AddRange(documents.getSelectedFiles().Replace("FILE(S): ", "").Split(new[] { " | " }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
        }

        /// <summary>Shows the findings of the current Find Documents row (MMain.mv*) in the match view.</summary>
        private void ShowMatchView()
        {
            var row = gridFindDocuments.CurrentRow;
            // With no current row, for example before any scan, the match lists stay as they were
            // and no screen opens.
            if (row == null)
                return;
            string folder = Convert.ToString(row.Cells[0].Value), name = Convert.ToString(row.Cells[1].Value);
            // A finding belongs to the row only if both folder and file name match exactly,
            // compared case-sensitively.
            bool Same(string f, string n) => f == folder && n == name;
            MMain.mvHyperlinks = MMain.myTSCHyperlinks.Where(h => Same(h.Folder, h.Filename)).Select(h => h.Hyperlink).ToList();
            MMain.mvOLE = MMain.myTSCOLE.Where(o => Same(o.Folder, o.Filename)).Select(o => o.OLEObject).ToList();
            MMain.mvPivot = MMain.myTSCPivotTables.Where(p => Same(p.Folder, p.Filename)).Select(p => p.Name + " - " + p.SourceFile).ToList();
            // An external link has no source file ("n.a"): its path is its connection info.
            MMain.mvConnections = MMain.myTSCLinkSources.Where(l => Same(l.Folder, l.Filename)).Select(l => l.SourceFile == "n.a" ? l.ConnectionInfo : l.SourceFile).ToList();
            var view = new FrmMatchView();
            // FrmMatchView receives the full path, folder joined with name. The mv* lists are set
            // before it is built.
            view.setMatch(System.IO.Path.Combine(folder, name));
            ShowScreen(view);
        }

        private void ShowActiveDocuments()
        {
            // The screen is shown modeless, owned by this window, so the main window stays usable.
            // The button stays disabled afterwards, so a second copy cannot be opened from it.
            btnFDActiveDocuments.Enabled = false;
            new FrmActiveDocuments().Show(this);
        }

        private void ChooseFolder()
        {
            using (var search = new FrmFileSearch())
            {
                // The search starts at the first chosen location, or at c:\ when there is none.
                search.setPath(ScanLocations.FirstOrDefault() ?? @"c:\");
                // The location screens clear SearchDone when a new choice is confirmed.
                MMain.SearchDone = true;
                search.ShowDialog(this);
                // If SearchDone is still true, the screen closed without a confirmed choice, so
                // the locations are left unchanged.
                if (!MMain.SearchDone)
                {
                    ScanLocations.Clear();
                    ScanLocations.Add(search.getPath());
                }
            }
        }

        private void ImportFoundFiles()
        {
            // ShowScreen returns only after the screen closes, so frmFoundFilesOK and FF hold its
            // result. With SkipFirstRow set, the first line, such as a header row, is not made a
            // location.
            ShowScreen(new FrmImportFoundFiles());
            if (MMain.frmFoundFilesOK)
            {
                ScanLocations.Clear();
                ScanLocations.AddRange(MMain.FF.Cast<object>().Skip(MMain.SkipFirstRow ? 1 : 0).Select(line => ImportedLocation(line.ToString())));
            }
        }

        /// <summary>
        /// A line of an import file as a location: a row of Export All's "Import files" CSV (Folder,
        /// Filename, ... joined by MMain.FDImportDelimiter, the delimiter within a value written as
        /// FDIMPORTSEPARATOR) is its folder and file name; any other line is a path.
        /// </summary>
        private static string ImportedLocation(string line)
        {
            // For example, with ";" as the delimiter, "C:\docs;a.docx;3" gives C:\docs\a.docx,
            // while a line with no delimiter is taken as a path with its surrounding quotes
            // trimmed, so "\"C:\x.docx\"" gives C:\x.docx.
            string[] fields = line.Split(new[] { MMain.FDImportDelimiter }, StringSplitOptions.None);
            if (fields.Length < 2)
                return line.Trim('"');
            // The marker is turned back into the delimiter only after the split, so a delimiter
            // inside a folder or file name does not cut the field.
            return System.IO.Path.Combine(fields[0].Replace("FDIMPORTSEPARATOR", MMain.FDImportDelimiter), fields[1].Replace("FDIMPORTSEPARATOR", MMain.FDImportDelimiter));
        }

        private void ChooseFileTypes()
        {
            using (var filter = new FrmFileFilter())
            {
                filter.ShowDialog(this);
                if (!filter.Canceled())
                {
                    FileTypes = filter.getFileFilter();
                    // An empty filter means every file type, which the label shows as "all".
                    lblFileFilter.Text = "File types: " + (FileTypes.Length == 0 ? "all" : FileTypes);
                }
            }
        }

        private void SearchAndReplace()
        {
            using (var options = new FrmSearchMore())
            {
                options.ShowDialog(this);
                if (!options.Canceled())
                {
                    // The options screen is still undisposed here, so ReplaceDocuments can read
                    // its settings.
                    ReplaceDocuments(options);
                }
            }
        }

        /// <summary>
        /// Starts a scan or a replacement with the Actions entries disabled until it ends: a run pumps
        /// messages while its workers go, so a click on them would start a second run inside it.
        /// </summary>
        private void Run(Action run)
        {
            // Single throws if there is no Actions menu or more than one. The entries are copied
            // to a list, so the same items are enabled again afterwards.
            var entries = mnuMain.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Actions").DropDownItems.Cast<ToolStripItem>().ToList();
            entries.ForEach(e => e.Enabled = false);
            try
            {
                run();
            }
            finally
            {
                // Because this runs in finally, the entries come back even when the run throws.
                entries.ForEach(e => e.Enabled = true);
            }
        }

        /// <summary>Shows a screen that is shown once over the main window, and disposes it when its dialog returns.</summary>
        private void ShowScreen(Form screen)
        {
            // WinForms does not dispose a form closed after ShowDialog, so the using block does
            // it, even if ShowDialog throws.
            using (screen)
                screen.ShowDialog(this);
        }

        /// <summary>Adds an entry to a menu of the main menu, made on first use.</summary>
        private ToolStripMenuItem AddMenu(string menu, string text, Action open)
        {
            // The menu is found by its visible text; the first match wins.
            var parent = mnuMain.Items.OfType<ToolStripMenuItem>().FirstOrDefault(m => m.Text == menu);
            if (parent == null)
            {
                parent = new ToolStripMenuItem(menu);
                mnuMain.Items.Add(parent);
            }
            // The item name keeps only letters and digits, so "File Search..." gives
            // "mnuFileSearch".
            var item = new ToolStripMenuItem(text) { Name = "mnu" + new string(text.Where(char.IsLetterOrDigit).ToArray()) };
            item.Click += (s, e) => open();
            parent.DropDownItems.Add(item);
            return item;
        }

        /// <summary>Shows the result queues in the grids.</summary>
        internal void RefreshGrids()
        {
            // ToList takes a snapshot: items added to a queue later appear only after the next
            // RefreshGrids. A null queue gives the grid a null DataSource.
            gridFindDocuments.DataSource = MMain.myTSCFindDocuments?.ToList();
            gridHyperlinks.DataSource = MMain.myTSCHyperlinks?.ToList();
            gridOLELinks.DataSource = MMain.myTSCOLE?.ToList();
            gridLinkSources.DataSource = MMain.myTSCLinkSources?.ToList();
            gridPivotTables.DataSource = MMain.myTSCPivotTables?.ToList();
            gridSearchReplace.DataSource = MMain.myTSCSearchReplace?.ToList();
            gridAdditionalInfo.DataSource = MMain.myTSCAdditionalInfo?.ToList();
        }
    }
}
