/*
 * Drives the main window against a temporary folder that each test instance creates with four
 * documents. The constructor points MMain's local folder at that folder, initializes MMain and
 * builds a frmMain whose only scan location is the folder. Dispose disposes the window, calls
 * RestoreMMain and deletes the folder. Screens opened from the menu are answered by handlers
 * hooked to Application.Idle, which fires while a screen waits for input, and each handler is
 * unhooked once the click returns. WinForms timers that tick during a running scan click Scan
 * again or stop a document, and reflection reaches private fields and handlers where a test needs
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cynotia.ReplaceMagic;
using Cynotia.ReplaceMagic.My;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.VisualBasic;
using Telerik.WinControls.Enumerations;
using Xunit;

namespace Tests
{
    /// <summary>Scans and replacements started from the main window over a folder the test makes.</summary>
    public class MainWindowTests : MMainState, IDisposable
    {
        /// <summary>
        /// A new name for each test instance, so tests never share documents; the constructor
        /// creates the folder and Dispose deletes it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "main-" + Guid.NewGuid().ToString("N"));
        private readonly frmMain main;

        public MainWindowTests()
        {
            // The sub folder holds b.txt, so a scan has to go into subfolders; the old folder
            // holds c.txt, which the exclusion test keeps out by its folder name.
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            Directory.CreateDirectory(Path.Combine(dir, "old"));
            // Set before Initialize runs, so initialization already sees the test folder.
            MMain.LocalFolderOverride = dir;
            MMain.Initialize();
            MMain.SuppressWarnings = true;
            // a.html and b.txt hold anchor links to the old intranet path, c.txt holds a bare URL
            // and d.xyz holds one under an unusual extension; the document and link counts
            // asserted below come from these four.
            File.WriteAllText(Path.Combine(dir, "a.html"), "<html><body><a href=\"http://intranet/old/a.htm\">A</a></body></html>");
            File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "see <a href=\"http://intranet/old/b.htm\">B</a>");
            File.WriteAllText(Path.Combine(dir, "old", "c.txt"), "see http://intranet/old/c.htm");
            File.WriteAllText(Path.Combine(dir, "d.xyz"), "http://intranet/old/d.htm");
            // Built after the files and settings exist; each test then adds to or replaces this
            // one location.
            main = new frmMain();
            main.ScanLocations.Add(dir);
        }

        public void Dispose()
        {
            main.Dispose();
            // The window is disposed before RestoreMMain from the MMainState base runs; an
            // IOException from the delete is swallowed so cleanup does not fail the test.
            RestoreMMain();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Searches the drop-down items of each top-level menu for this text; Single throws if no
        /// item or several items match.
        /// </summary>
        private ToolStripMenuItem Entry(string text) => main.mnuMain.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripMenuItem>()).Single(i => i.Text == text);

        /// <summary>Documents whose link check waits <paramref name="sleep"/> ms (CheckURLSleep) become the only locations.</summary>
        private string[] SlowDocuments(long sleep, params string[] names)
        {
            var paths = names.Select(n => Path.Combine(dir, n)).ToArray();
            foreach (var path in paths)
                File.WriteAllText(path, "<a href=\"http://127.0.0.1:1/\">x</a>");
            // The test folder is dropped, so only these documents are scanned.
            main.ScanLocations.Clear();
            main.ScanLocations.AddRange(paths);
            MMain.CheckBrokenLinks = true;
            MMain.CheckURLSleep = sleep;
            // With no summary screen, the scan returns without a screen left to close.
            MMain.ShowScanningSummary = false;
            main.Show();
            return paths;
        }

        [Fact]
        public void OkOnTheFolderScreenOfTheMenuLeavesTheMainWindowUsable()
        {
            main.Show();
            FrmScanFolders screen = null;
            // Idle fires inside the folder screen's own message loop as well; the null check on
            // screen makes the handler act only once, on the first visible FrmScanFolders.
            EventHandler ok = (s, e) =>
            {
                if (screen != null || (screen = Application.OpenForms.OfType<FrmScanFolders>().FirstOrDefault(f => f.Visible)) == null)
                    return;
                // The folder typed here is the test folder, which is already a location, so the
                // list must still hold it only once afterwards.
                screen.Controls.Find("txtSelectedFolder", true)[0].Text = dir;
                screen.AddFolderTextbox();
                ((Button)screen.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            Application.Idle += ok;
            // The click returns only after the folder screen has closed, and the handler is
            // removed after that.
            Entry("Folders...").PerformClick();
            Application.Idle -= ok;
            // After OK the main window must be usable again and the screen disposed.
            Assert.True(main.Enabled);
            Assert.True(screen.IsDisposed);
            Assert.Equal(new[] { dir }, main.ScanLocations);
        }

        [Fact]
        public void DocumentsOverTheLengthLimitLeaveTheLocationsAsTheyWere()
        {
            main.Show();
            FrmScanFiles screen = null;
            EventHandler ok = (s, e) =>
            {
                // Any message box is closed on every idle pass, so a warning about the long list
                // cannot block the test.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    f.Close();
                if (screen != null || (screen = Application.OpenForms.OfType<FrmScanFiles>().FirstOrDefault(f => f.Visible)) == null)
                    return;
                var list = (Telerik.WinControls.UI.RadListView)screen.Controls.Find("lstSelectedFiles", true)[0];
                // 700 names of a number plus 100 x's make a list long enough to pass the limit;
                // after OK the locations must still be the single test folder.
                for (int i = 0; i < 700; i++)
                    list.Items.Add(Path.Combine(dir, i + new string('x', 100) + ".txt"));
                ((Telerik.WinControls.UI.RadButton)screen.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            Application.Idle += ok;
            Entry("Documents...").PerformClick();
            Application.Idle -= ok;
            Assert.Equal(new[] { dir }, main.ScanLocations);
        }

        /// <summary>
        /// Returns every descendant control depth-first, each one before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>Runs <paramref name="act"/> while a save dialog gets <paramref name="file"/>, Import Found Files
        /// gets OK once (<paramref name="file"/> chosen in its file list if <paramref name="choose"/>), and a message
        /// box or an import screen left open is closed.</summary>
        private void Answer(Action act, string file, bool choose)
        {
            bool ok = false;
            EventHandler answer = (s, e) =>
            {
                // Goes through the visible forms in reverse OpenForms order, using a copy, because
                // clicking and closing change OpenForms while the loop runs.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList())
                {
                    if (f.Text == "Save As")
                    {
                        // The file name box is the combo box whose text is not a filter such as
                        // "(*.csv)"; Save then takes that name.
                        All(f).OfType<ComboBox>().First(c => !c.Text.Contains("(*.")).Text = file;
                        f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    }
                    else if (f is FrmImportFoundFiles screen && !ok)
                    {
                        // The flag lets only the first import screen get OK; any later import
                        // screen is closed, like any message box.
                        ok = true;
                        if (choose)
                        {
                            // When choose is set, the file is picked in the screen's file list;
                            // otherwise the screen keeps the file it opened with.
                            screen.lstFiles.Path = Path.GetDirectoryName(file);
                            screen.lstFiles.FileName = Path.GetFileName(file);
                        }
                        screen.btnOK.PerformClick();
                    }
                    else if (f is FrmImportFoundFiles || f.GetType().Name == "MessageBoxForm")
                        f.Close();
                }
            };
            Application.Idle += answer;
            // The handler is removed in finally, so it cannot act in a later step even if act
            // throws.
            try { act(); }
            finally { Application.Idle -= answer; }
        }

        [Fact]
        public void AnImportFileOfExportAllScansExactlyItsDocuments()
        {
            // The semicolon in this name checks that a name containing it survives the round trip
            // through the exported file.
            File.WriteAllText(Path.Combine(dir, "sub", "e;f.txt"), "http://intranet/old/e.htm");
            // Only sub is scanned, which gives b.txt and e;f.txt.
            main.ScanLocations[0] = Path.Combine(dir, "sub");
            MMain.ShowScanningSummary = false;
            main.Show();
            main.ScanDocuments();
            // The report selector works from the project's frmMain, which is set here to this
            // window after its scan.
            MyProject.Forms.frmMain = main;
            string csv = Path.Combine(dir, "imp.csv");
            var export = new frmReportViewSelector();
            export.Show();
            // Both CSV export and import-file preparation are turned on, so Save writes a file
            // that the import screen can then read.
            export.chkExportToCSV.ToggleState = export.chkPrepareImportFiles.ToggleState = ToggleState.On;
            Answer(export.btnSave.PerformClick, csv, false);
            // g.txt appears after the export, so a scan that walked the folder again would find
            // it; the import must give back only the two exported documents.
            File.WriteAllText(Path.Combine(dir, "sub", "g.txt"), "http://intranet/old/g.htm");
            Answer(Entry("Import Found Files...").PerformClick, csv, true);
            main.ScanDocuments();
            Assert.Equal(new[] { "b.txt", "e;f.txt" }, main.gridFindDocuments.Rows.Select(r => r.Cells[1].Value.ToString()).OrderBy(n => n));
        }

        [Fact]
        public void ImportFoundFilesReopenedWithItsRememberedFileTakesItOnOk()
        {
            string list = Path.Combine(dir, "list.txt");
            // A list with a "Path" header line followed by one document.
            File.WriteAllLines(list, new[] { "Path", Path.Combine(dir, "a.html") });
            // The import screen's remembered file, in the all-users folder; Answer passes no file
            // and chooses nothing, so OK has to take this list.
            File.WriteAllText(MMain.ReturnLocalFolderAllUsers() + "ImportFoundFiles.dat", "File=" + list);
            main.Show();
            Answer(Entry("Import Found Files...").PerformClick, null, false);
            // The imported document replaces the test folder as the only location.
            Assert.Equal(new[] { Path.Combine(dir, "a.html") }, main.ScanLocations);
        }

        [Fact]
        public void ScanWalksTheFolderSkipsExcludedFoldersAndFillsTheGrids()
        {
            // The entry is "OLD" in capitals while the folder is "old", and c.txt must still be
            // left out.
            MMain.EF = new Collection { "OLD" };
            MMain.ExcludeFilesFolders = 1;
            MMain.NumberOfThreads = 2;
            MMain.ShowScanningSummary = true;
            bool dashboard = false;
            // The summary screen opens during ScanDocuments; closing it on idle lets the scan
            // return, and the flag records that the screen appeared.
            EventHandler close = (s, e) =>
            {
                foreach (var summary in Application.OpenForms.OfType<FrmResultSummary>().ToList())
                {
                    dashboard = true;
                    summary.Close();
                }
            };
            Application.Idle += close;
            main.ScanDocuments();
            Application.Idle -= close;
            Assert.True(dashboard);
            var docs = main.gridFindDocuments.Rows.Select(r => r.Cells[1].Value.ToString()).OrderBy(n => n);
            // c.txt lies in the excluded folder and d.xyz is not found, which leaves two documents
            // with one link each and so two hyperlink rows.
            Assert.Equal(new[] { "a.html", "b.txt" }, docs);
            Assert.Equal(2, main.gridHyperlinks.Rows.Count);
            Assert.Equal(2, MMain.TotalDocumentsFound);
        }

        [Fact]
        public void ScanOfTheMenuIsNotStartedAgainWhileARunGoes()
        {
            // A 1000 ms link check keeps the first run going well past the timer's 100 ms.
            SlowDocuments(1000, "slow.txt");
            var again = new Timer { Interval = 100 };
            again.Tick += (s, e) =>
            {
                // The timer stops itself first, so it clicks only once; it ticks while the first
                // run pumps messages, so the second click lands during that run.
                again.Stop();
                Entry("Scan").PerformClick();
            };
            again.Start();
            Entry("Scan").PerformClick();
            again.Dispose();
            // A single row shows that the second click did not scan the document again.
            Assert.Single(main.gridFindDocuments.Rows);
        }

        [Fact]
        public void AStopFromActiveDocumentsIsNotReportedAsATimeout()
        {
            // Both documents wait 60 s in their link checks, far past the 2 s limit, so without a
            // manual stop both would time out.
            var paths = SlowDocuments(60000, "hand.txt", "late.txt");
            MMain.NumberOfThreads = 2;
            MMain.MaxDocumentProcessingTime = 2;
            var stop = new Timer { Interval = 100 };
            stop.Tick += (s, e) =>
            {
                // Polls until hand.txt is among the active documents; ToArray takes a snapshot
                // while scan threads change the collection, and entries may be null.
                if (!MMain.myTSCActiveDocuments.ToArray().Any(a => a?.Filename == paths[0]))
                    return;
                stop.Stop();
                main.btnFDActiveDocuments.PerformClick();
                // The button opens the Active Documents screen, and the row for hand.txt is found
                // by the path in its first cell.
                DataGridView grid = Application.OpenForms.OfType<FrmActiveDocuments>().Single().gridActiveDocuments;
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == paths[0]).Index;
                grid.CurrentCell = grid.Rows[row].Cells[0];
                // OnCellDoubleClick is protected, so reflection invokes it to act as a
                // double-click on that row, which stops that document.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
            };
            stop.Start();
            main.ScanDocuments();
            stop.Dispose();
            // Any Active Documents screen still open is disposed so it does not outlive the test.
            foreach (var screen in Application.OpenForms.OfType<FrmActiveDocuments>().ToList())
                screen.Dispose();
            var stopped = MMain.myTSCAdditionalInfo.Select(i => Path.GetFileName(i.Document) + "|" + i.AdditionalInfo).OrderBy(t => t);
            // hand.txt must be recorded as stopped by hand and must not also be reported as timed
            // out; only late.txt is reported for its time.
            Assert.Equal(new[] { "hand.txt|Document processing manually stopped", "late.txt|Processing took longer than 2 seconds" }, stopped);
        }

        [Fact]
        public void ADocumentStoppedForItsTimeIsListedAndSkippedOnce()
        {
            // late.txt's link check outlasts the 2 s limit, while plain.txt has no links and
            // finishes.
            SlowDocuments(60000, "late.txt");
            File.WriteAllText(Path.Combine(dir, "plain.txt"), "no links");
            main.ScanLocations.Add(Path.Combine(dir, "plain.txt"));
            MMain.NumberOfThreads = 2;
            MMain.MaxDocumentProcessingTime = 2;
            main.ScanDocuments();
            // The timed-out document is recorded exactly once.
            Assert.Equal(new[] { "late.txt|Processing took longer than 2 seconds" }, MMain.myTSCAdditionalInfo.Select(i => Path.GetFileName(i.Document) + "|" + i.AdditionalInfo));
            using (var summary = new FrmResultSummary())
            {
                summary.Show();
                var counts = new[] { "lblFoundDocuments", "lblNumberOfErrors", "lblProcessedDocuments" }.Select(n => summary.Controls.Find(n, true)[0].Text);
                // Both documents count toward the total; the timed-out one is skipped and the
                // other one is processed.
                Assert.Equal(new[] { "Total docs: 2", "Skipped docs: 1", "Processed docs: 1" }, counts);
            }
        }

        [Fact]
        public void FileTypesWithNoneTickedLeaveOutTypesNoEngineReads()
        {
            File.WriteAllText(Path.Combine(dir, "e.pdf"), "%PDF-1.4 http://intranet/old/e.htm");
            MMain.ShowScanningSummary = false;
            // Clicks OK on the file type screen with its boxes as they open; FirstOrDefault and ?.
            // make idle passes before the screen appears do nothing.
            EventHandler ok = (s, e) => Application.OpenForms.OfType<FrmFileFilter>().FirstOrDefault(f => f.Visible)?.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
            Application.Idle += ok;
            Entry("File Types...").PerformClick();
            Application.Idle -= ok;
            // .pdf is in the type list after OK, yet neither e.pdf, which holds only a header and
            // a URL, nor d.xyz is among the documents found.
            Assert.Contains(".pdf", main.FileTypes);
            main.ScanDocuments();
            Assert.Equal(new[] { "a.html", "b.txt", "c.txt" }, main.gridFindDocuments.Rows.Select(r => r.Cells[1].Value.ToString()).OrderBy(n => n));
        }

        [Fact]
        public void MatchViewOfAWorkbookShowsThePathOfItsExternalLink()
        {
            string book = Path.Combine(dir, "book.xlsx");
            // Builds a workbook with one empty sheet and one external link part that points to the
            // relative path prices.xlsx.
            using (var d = SpreadsheetDocument.Create(book, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                const string ns = "xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
                var wb = d.AddWorkbookPart();
                var ws = wb.AddNewPart<WorksheetPart>();
                ws.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet($"<worksheet {ns}><sheetData/></worksheet>");
                var ext = wb.AddNewPart<ExternalWorkbookPart>();
                // The external relationship carries the path, and its Id ties the externalBook
                // element of the link part to it.
                string target = ext.AddExternalRelationship("http://schemas.openxmlformats.org/officeDocument/2006/relationships/externalLinkPath", new Uri("prices.xlsx", UriKind.Relative)).Id;
                ext.ExternalLink = new DocumentFormat.OpenXml.Spreadsheet.ExternalLink($"<externalLink {ns}><externalBook r:id=\"{target}\"/></externalLink>");
                // The workbook names the sheet and the external reference by the relationship Ids
                // of their parts; disposing the package saves it.
                wb.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook($"<workbook {ns}><sheets><sheet name=\"Data\" sheetId=\"1\" r:id=\"{wb.GetIdOfPart(ws)}\"/></sheets><externalReferences><externalReference r:id=\"{wb.GetIdOfPart(ext)}\"/></externalReferences></workbook>");
            }
            // The workbook becomes the only location.
            main.ScanLocations[0] = book;
            MMain.ShowScanningSummary = false;
            main.Show();
            main.ScanDocuments();
            string[] shown = null;
            EventHandler read = (s, e) =>
            {
                var view = Application.OpenForms.OfType<FrmMatchView>().FirstOrDefault(f => f.Visible);
                // Reads the link sources only once, from the first visible Match View, and then
                // closes it so the menu click can return.
                if (view == null || shown != null)
                    return;
                shown = view.lstLinkSources.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                view.Close();
            };
            Application.Idle += read;
            Entry("Match View...").PerformClick();
            Application.Idle -= read;
            // The path is shown as stored, relative and unchanged.
            Assert.Equal(new[] { "prices.xlsx" }, shown);
        }

        [Fact]
        public void SearchScreenKeepsItsSavedCommentChoiceBesideTheDocumentPropertyComments()
        {
            // The saved configuration has SCinComment on and SCinComments off, and the Comment box
            // must follow SCinComment.
            File.WriteAllLines(MMain.ReturnLocalFolderAllUsers() + "ReplaceMagicSearchReplaceConfiguration.dat", new[] { "SCSaveConfiguration=True", "SCRegex=False", "SCinComment=True", "SCinComments=False" });
            using (var options = new FrmSearchMore())
            {
                options.Show();
                Assert.True(options.chkComment.Checked);
            }
        }

        [Fact]
        public void ReplaceRunsThePairsOfTheSearchScreenOverTheDocuments()
        {
            // Only .txt documents are taken, so a.html keeps its old link.
            main.FileTypes = "*.txt";
            MMain.ShowReplacementSummary = false;
            var options = new FrmSearchMore();
            // The pair list and the check boxes are private fields, so reflection fills them the
            // way the screen would.
            var list = (ListView)typeof(FrmSearchMore).GetField("_lstSearchMore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(options);
            list.Items.Add(new ListViewItem(new[] { "intranet/old", "intranet/new" }));
            foreach (var box in new[] { "_chkText", "_chkCustom" })
                ((Telerik.WinControls.UI.RadCheckBox)typeof(FrmSearchMore).GetField(box, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(options)).Checked = true;
            // btnOK_Click is private; invoked with the filled screen, it must not leave the screen
            // marked as canceled.
            typeof(FrmSearchMore).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(options, new object[] { null, EventArgs.Empty });
            Assert.False(options.Canceled());
            main.ReplaceDocuments(options);
            // The pair rewrites the path inside b.txt's link.
            Assert.Equal("see <a href=\"http://intranet/new/b.htm\">B</a>", File.ReadAllText(Path.Combine(dir, "sub", "b.txt")));
            Assert.Contains("intranet/old", File.ReadAllText(Path.Combine(dir, "a.html")));
            Assert.Equal(2, main.gridSearchReplace.Rows.Count);
        }
    }
}
