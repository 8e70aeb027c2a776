/*
 * Fills the main window's result grids by running the program's own scanners on a generated
 * workbook, a text file with the .xlsx extension and an HTML page, then has each report screen
 * export those grids as CSV, Excel, HTML and PDF and reads the files back. The constructor
 * replaces every public static ConcurrentQueue on MMain with an empty one, so only these scans
 * feed the grids, then shows the main form and refreshes its grids. Export ticks options and
 * clicks Save inside Answer, which hooks Application.Idle to fill in the Save As dialog and close
 * the message boxes while the modal loops run. Read turns each file format into rows of '|'-joined
 * cells, Rows gives a grid the same shape, and AssertHolds checks that the grid's rows appear in
 * the file in order.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cynotia.ReplaceMagic;
using Cynotia.ReplaceMagic.My;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.VisualBasic;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Tests
{
    /// <summary>The report screens export the main window's grids, filled by a scan of documents made
    /// here. The save dialog is answered with a path in a temp folder and the message boxes are closed;
    /// the files are read back and compared with the grids. MMain's fields are put back afterwards.</summary>
    public class ReportTests : MMainState, IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test's scans and exports get their own
        /// folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
        private readonly frmMain main;
        /// <summary>
        /// The order in which exports are made; the split and merged tests skip CSV.
        /// </summary>
        private static readonly string[] Formats = { "CSV", "Excel", "HTML", "PDF" };

        public ReportTests()
        {
            Directory.CreateDirectory(dir);
            // Each public static ConcurrentQueue field of MMain gets a new empty queue of its own
            // type, so results from earlier tests can't show up in these grids.
            foreach (var f in typeof(MMain).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(System.Collections.Concurrent.ConcurrentQueue<>)))
                f.SetValue(null, Activator.CreateInstance(f.FieldType));
            // The collection holds old, then new; both links on the page below contain old.
            MMain.C = new Collection { "old", "new" };
            MMain.ContinueReplacements = true;
            MMain.ReplacePreview = false;
            MMain.LogsLocation = dir;

            // Three inputs: the generated workbook, a text file with the .xlsx extension that
            // isn't a workbook, and a page with an http link and a UNC link to a .docx.
            string book = Workbook(), page = Path.Combine(dir, "page.html"), bad = Path.Combine(dir, "bad.xlsx");
            File.WriteAllText(page, "<a href=\"http://old.example/a\">First</a> <a href=\"\\\\old.example\\b.docx\">Second</a>");
            File.WriteAllText(bad, "not a workbook");
            foreach (string x in new[] { book, bad })
                new CExcelTotal().OpenDocumentScan(x, Path.GetFileName(x), dir, new FileInfo(x).Length, false, "", "", "me", ".xlsx");
            new cTextTotal().OpenDocumentScan(page, "page.html", dir, new FileInfo(page).Length, false, "", "", "me", ".html");
            // A replacement run on the page, after its scan, gives the search and replace grid its
            // rows.
            new cTextTotal().OpenDocumentReplacement(page, "page.html", dir, new FileInfo(page).Length, false, false, true, false, false, "", true, false, "", "", false, "me");
            main = MyProject.Forms.frmMain;
            main.Show();
            // RefreshGrids fills the grids that the report screens export from.
            main.RefreshGrids();
        }

        public void Dispose()
        {
            foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            MyProject.Forms.frmMain = null;
            RestoreMMain();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>A workbook with an external workbook link, a linked OLE object and a pivot table.</summary>
        private string Workbook()
        {
            string path = Path.Combine(dir, "book.xlsx");
            const string ns = "xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";
            using (var d = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var wb = d.AddWorkbookPart();
                var ws = wb.AddNewPart<WorksheetPart>();
                var ext = wb.AddNewPart<ExternalWorkbookPart>();
                // The external book's relationship points at prices.xlsx by a relative URI, and
                // its id goes into the externalBook element so the link resolves.
                ext.ExternalLink = new X.ExternalLink($"<externalLink {ns}><externalBook r:id=\"{ext.AddExternalRelationship(rel + "externalLinkPath", new Uri("prices.xlsx", UriKind.Relative)).Id}\"/></externalLink>");
                var ole = wb.AddNewPart<ExternalWorkbookPart>();
                // A second external link part holds an OLE link to memo.docx with a Word progId.
                ole.ExternalLink = new X.ExternalLink($"<externalLink {ns}><oleLink r:id=\"{ole.AddExternalRelationship(rel + "oleObject", new Uri("memo.docx", UriKind.Relative)).Id}\" progId=\"Word.Document.12\"/></externalLink>");
                var pt = ws.AddNewPart<PivotTablePart>();
                // The cache part is created under the pivot table and then also added to the
                // workbook part, because the workbook's pivotCache entry needs a relationship id
                // of its own.
                var pc = pt.AddNewPart<PivotTableCacheDefinitionPart>();
                wb.AddPart(pc);
                pc.PivotCacheDefinition = new X.PivotCacheDefinition($"<pivotCacheDefinition {ns}><cacheSource type=\"worksheet\"><worksheetSource ref=\"A1:B3\" sheet=\"Data\"/></cacheSource><cacheFields count=\"0\"/></pivotCacheDefinition>");
                pt.PivotTableDefinition = new X.PivotTableDefinition($"<pivotTableDefinition {ns} name=\"Totals\" cacheId=\"1\" dataCaption=\"Values\"><location ref=\"D1:E3\" firstHeaderRow=\"1\" firstDataRow=\"1\" firstDataCol=\"1\"/></pivotTableDefinition>");
                // The oleObject's link [2] refers to the second external reference, the OLE link
                // part.
                ws.Worksheet = new X.Worksheet($"<worksheet {ns}><sheetData/><oleObjects><oleObject progId=\"Word.Document.12\" link=\"[2]!''''\" oleUpdate=\"OLEUPDATE_ALWAYS\" shapeId=\"1025\"/></oleObjects></worksheet>");
                // The workbook lists one sheet named Data, the two external references in order,
                // and cache 1, which matches the pivot table's cacheId.
                wb.Workbook = new X.Workbook($"<workbook {ns}><sheets><sheet name=\"Data\" sheetId=\"1\" r:id=\"{wb.GetIdOfPart(ws)}\"/></sheets>" +
                    $"<externalReferences><externalReference r:id=\"{wb.GetIdOfPart(ext)}\"/><externalReference r:id=\"{wb.GetIdOfPart(ole)}\"/></externalReferences>" +
                    $"<pivotCaches><pivotCache cacheId=\"1\" r:id=\"{wb.GetIdOfPart(pc)}\"/></pivotCaches></workbook>");
            }
            return path;
        }

        /// <summary>
        /// Every control below c, depth first, each parent before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>Shows the screen, turns on the named options and clicks Save.</summary>
        private List<string> Export(Form screen, string path, params string[] options)
        {
            screen.Show();
            foreach (string o in options)
                ((dynamic)screen.Controls.Find(o, true)[0]).ToggleState = ToggleState.On;
            // The Save click runs inside Answer, so its save dialog and message boxes are handled
            // while the click is still running.
            return Answer(path, () => ((Button)screen.Controls.Find("btnSave", true)[0]).PerformClick());
        }

        /// <summary>Runs act while the save dialog gets the path and each message box is closed;
        /// returns the message boxes' captions.</summary>
        private static List<string> Answer(string path, Action act)
        {
            var captions = new List<string>();
            // Runs each time a message loop, including the modal ones opened by act, goes idle,
            // and handles every visible form.
            EventHandler answer = (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (f.Text == "Save As")
                    {
                        // The file name box is the combo box whose text isn't a filter such as
                        // (*.csv); the path is typed there and Save is pressed.
                        All(f).OfType<ComboBox>().First(c => !c.Text.Contains("(*.")).Text = path;
                        f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Each message box's caption is kept; the export tests expect exactly one,
                        // the export caption.
                        captions.Add(f.Text);
                        f.Close();
                    }
                }
            };
            // Idle is unhooked in finally, so a failing act leaves no handler behind for later
            // tests.
            Application.Idle += answer;
            try { act(); }
            finally { Application.Idle -= answer; }
            return captions;
        }

        /// <summary>The file's rows, cells joined by '|' (all sheets); a PDF gives the letters within each page.</summary>
        private static List<string> Read(string path)
        {
            switch (Path.GetExtension(path))
            {
                case ".csv":
                    // CSV cells are separated by ';'. Trailing empty cells are trimmed, so rows
                    // match the trimmed form that Rows gives.
                    return File.ReadAllLines(path).Select(l => l.Replace(';', '|').TrimEnd('|')).ToList();
                case ".html":
                    // Each <tr> becomes a row of its <td> cells with HTML entities decoded; the
                    // patterns match only bare <tr> and <td> tags.
                    return Regex.Matches(File.ReadAllText(path), "<tr>(.*?)</tr>").Cast<Match>().Select(m => string.Join("|",
                        Regex.Matches(m.Groups[1].Value, "<td>(.*?)</td>").Cast<Match>().Select(t => WebUtility.HtmlDecode(t.Groups[1].Value))).TrimEnd('|')).ToList();
                case ".xlsx":
                    using (var d = SpreadsheetDocument.Open(path, false))
                        return d.WorkbookPart.WorksheetParts.SelectMany(p => p.Worksheet.Descendants<X.Row>()).Select(r =>
                        {
                            var cells = new List<string>();
                            foreach (var c in r.Elements<X.Cell>())
                            {
                                // Column letters become a zero-based index in base 26: B gives
                                // 2-1=1, and AA gives (1*26+1)-1=26.
                                int col = c.CellReference.Value.TakeWhile(char.IsLetter).Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1) - 1;
                                while (cells.Count < col) cells.Add("");
                                // The inline string comes first, then the stored value; a shared
                                // string index would be read as its number.
                                cells.Add(c.InlineString?.InnerText ?? c.CellValue?.Text ?? "");
                            }
                            return string.Join("|", cells).TrimEnd('|');
                        }).ToList();
                default:
                    // Each PDF page becomes one string of the letters whose glyph boxes lie wholly
                    // on the page, so text drawn off the page is dropped.
                    using (var pdf = UglyToad.PdfPig.PdfDocument.Open(path))
                        return pdf.GetPages().Select(p => string.Concat(p.Letters.Where(l => l.GlyphRectangle.Left >= 0 && l.GlyphRectangle.Right <= p.Width
                            && l.GlyphRectangle.Bottom >= 0 && l.GlyphRectangle.Top <= p.Height).Select(l => l.Value))).ToList();
            }
        }

        /// <summary>A grid's rows as text: the header (by column name or header text), then each row.</summary>
        private static List<string> Rows(RadGridView grid, int columns, bool headerText = false)
        {
            // The header uses the first columns' names, or their header texts when headerText is
            // set.
            var rows = new List<string> { string.Join("|", grid.Columns.Cast<GridViewDataColumn>().Take(columns).Select(c => headerText ? c.HeaderText : c.Name)) };
            // Convert.ToString turns a null cell into an empty string, and trailing empties are
            // trimmed as in Read.
            rows.AddRange(grid.Rows.Cast<GridViewRowInfo>().Select(r => string.Join("|", Enumerable.Range(0, columns).Select(i => Convert.ToString(r.Cells[i].Value))).TrimEnd('|')));
            return rows;
        }

        /// <summary>Each expected row is in the file, in order; in a PDF the letters on its pages, white space aside.</summary>
        private static void AssertHolds(string path, IEnumerable<string> expected)
        {
            var got = Read(path);
            if (path.EndsWith(".pdf"))
            {
                // A PDF's line and word breaks don't follow the rows, so all of its text is joined
                // with white space removed. Each expected row, with separators and white space
                // also removed, is then searched from where the previous one was found.
                string text = Regex.Replace(string.Concat(got), @"\s", "");
                int at = 0;
                foreach (string row in expected)
                {
                    string cells = Regex.Replace(row.Replace("|", ""), @"\s", "");
                    // Searching from the previous match's start keeps the rows in order, and two
                    // identical rows can both match the same place.
                    at = text.IndexOf(cells, at, StringComparison.Ordinal);
                    Assert.True(at >= 0, row);
                }
            }
            else
            {
                int at = 0;
                foreach (string row in expected)
                {
                    // List.IndexOf from the previous match: each row must appear whole and in
                    // order, and other rows may lie between them.
                    at = got.IndexOf(row, at);
                    Assert.True(at >= 0, row);
                }
            }
        }

        [Theory]
        [InlineData(typeof(frmHyperlinksReportChooser), "gridHyperlinks", 11)]
        [InlineData(typeof(frmOLEReportChooser), "gridOLELinks", 11)]
        [InlineData(typeof(frmLinkSourcesReportChooser), "gridLinkSources", 12)]
        [InlineData(typeof(frmTablesReportChooser), "gridPivotTables", 10)]
        [InlineData(typeof(frmSearchReplaceReportChooser), "gridSearchReplace", 6)]
        [InlineData(typeof(frmAdditionalInfoReportChooser), "gridAdditionalInfo", 3)]
        public void Chooser_WritesItsGridInEachFormat(Type screen, string gridName, int columns)
        {
            // The grid named by the test data is read from frmMain's private field.
            var grid = (RadGridView)typeof(frmMain).GetField(gridName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            Assert.NotEmpty(grid.Rows);
            var expected = Rows(grid, columns);
            Form form = null;
            foreach (string format in Formats)
            {
                // Each format gets a new screen; form keeps the last one, the PDF screen, for the
                // link check below.
                Assert.Equal(new[] { "ReplaceMagic - Export" }, Export(form = (Form)Activator.CreateInstance(screen), Out(gridName, format), "chkExportTo" + format));
                AssertHolds(Out(gridName, format), expected);
            }
            // The link to the file shows after a save; it starts explorer.exe, which isn't here, and leaves the failure to the caller.
            var link = (LinkLabel)form.Controls.Find("lblExportLocation", true)[0];
            Assert.True(link.Visible);
            // Reflection wraps the handler's exception, so the Win32Exception is checked as the
            // inner exception of TargetInvocationException.
            var e = Assert.Throws<TargetInvocationException>(() => screen.GetMethod("lblExportLocation_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { link, null }));
            Assert.IsType<System.ComponentModel.Win32Exception>(e.InnerException);
        }
        /// <summary>
        /// Excel maps to .xlsx and the others use the lowercased format name; gridHyperlinks with
        /// PDF gives gridHyperlinks.pdf.
        /// </summary>
        private string Out(string name, string format) => Path.Combine(dir, name + "." + (format == "Excel" ? "xlsx" : format.ToLower()));

        [Fact]
        public void Selector_FlatExportInEachFormat_AndImportFilesWithTheHeaderFirst()
        {
            // The found-documents grid is compared by header text, over 16 columns.
            var expected = Rows(main.gridFindDocuments, 16, true);
            foreach (string format in Formats)
            {
                Assert.Equal(new[] { "ReplaceMagic - Export" }, Export(new frmReportViewSelector(), Out("flat", format), "chkExportTo" + format));
                AssertHolds(Out("flat", format), expected);
            }
            // With import files prepared, the CSV holds exactly the grid's rows, header first, and
            // nothing else.
            Assert.Equal(new[] { "ReplaceMagic - Export" }, Export(new frmReportViewSelector(), Out("import", "CSV"), "chkExportToCSV", "chkPrepareImportFiles"));
            Assert.Equal(expected, Read(Out("import", "CSV")));
        }

        [Fact]
        public void Selector_OpenedAgainFromTheMenu_WritesTheKindItsScreenShows()
        {
            // An earlier screen is closed with merged export ticked; the screen the menu opens
            // must export by its own options, here the import files.
            using (var earlier = new frmReportViewSelector())
            {
                earlier.Show();
                ((RadCheckBox)earlier.Controls.Find("chkDetailedExportMerged", true)[0]).ToggleState = ToggleState.On;
            }
            frmReportViewSelector screen = null;
            // The menu opens the selector modally. This Idle handler finds it, exports from it and
            // closes it, so the menu click returns.
            EventHandler export = (s, e) =>
            {
                // Once screen is set the handler does nothing more, even though Export's own
                // dialogs keep raising Idle.
                if (screen != null || (screen = Application.OpenForms.OfType<frmReportViewSelector>().FirstOrDefault(f => f.Visible && f.Modal)) == null)
                    return;
                Export(screen, Out("import", "CSV"), "chkExportToCSV", "chkPrepareImportFiles");
                screen.Close();
            };
            Application.Idle += export;
            main.mnuMain.Items.Cast<ToolStripMenuItem>().Single(m => m.Text == "Reports").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Export All Results...").PerformClick();
            Application.Idle -= export;
            Assert.Equal(Rows(main.gridFindDocuments, 16, true), Read(Out("import", "CSV")));
        }

        [Fact]
        public void Selector_SplitExport_GivesEachGridWithRowsItsSheet()
        {
            // Expected rows: every exported grid with its header, in the order of the workbook's
            // sheets.
            var expected = Rows(main.gridFindDocuments, 16, true).Concat(Rows(main.gridHyperlinks, 11)).Concat(Rows(main.gridOLELinks, 11))
                .Concat(Rows(main.gridLinkSources, 12)).Concat(Rows(main.gridPivotTables, 10)).Concat(Rows(main.gridAdditionalInfo, 3)).ToList();
            foreach (string format in Formats.Skip(1))
            {
                Assert.Equal(new[] { "ReplaceMagic - Export" }, Export(new frmReportViewSelector(), Out("split", format), "chkExportTo" + format, "chkDetailedExportSplit"));
                AssertHolds(Out("split", format), expected);
            }
            // The Excel split file has six sheets, named and ordered as listed.
            using (var d = SpreadsheetDocument.Open(Out("split", "Excel"), false))
                Assert.Equal(new[] { "Found documents", "Hyperlinks", "OLE Links", "Link Sources", "Pivot Tables", "Bad Documents" },
                    d.WorkbookPart.Workbook.Descendants<X.Sheet>().Select(s => s.Name.Value));
        }

        [Fact]
        public void Selector_CollectionExport_StoresEachFoundDocumentAndHyperlinkInItsTable()
        {
            // Points the collection export at a new SQLite file in the temp folder.
            MMain.sqlConnectionString = "Data Source=" + Path.Combine(dir, "export.db") + ";Version=3;";
            var screen = new frmReportViewSelector();
            screen.Show();
            // Nothing on the screen starts this export yet; its message box with the time taken is closed.
            Answer(null, () => typeof(frmReportViewSelector).GetMethod("PrepareExportDBCollection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null));
            using (var c = new SQLiteConnection(MMain.sqlConnectionString))
            {
                c.Open();
                // Each result row as its columns' strings joined by '|'; GetString reads each
                // column as text.
                List<string> rows(string sql)
                {
                    var got = new List<string>();
                    using (var r = new SQLiteCommand(sql, c).ExecuteReader())
                        while (r.Read())
                            got.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(r.GetString)));
                    return got;
                }
                // Each found document becomes one row in list order, with filename in Col1, owner
                // in Col12 and template path in Col13.
                Assert.Equal(MMain.myTSCFindDocuments.Select(d => d.Filename + "|" + d.Owner + "|" + d.TemplatePath), rows("SELECT Col1, Col12, Col13 FROM gridScanDocuments"));
                // Col13 of every hyperlink row is empty, so each expected row ends with '|'.
                Assert.Equal(MMain.myTSCHyperlinks.Select(h => h.Hyperlink + "|" + h.Position + "|"), rows("SELECT Col2, Col8, Col13 FROM gridHyperlinks"));
                Assert.NotEmpty(MMain.myTSCHyperlinks);
            }
        }

        [Fact]
        public void Selector_MergedExport_PutsEachDocumentsItemsUnderIt()
        {
            // Merged layout: the header, then each document's row with its hyperlinks beneath,
            // after a HYPERLINKS marker row.
            var docs = Rows(main.gridFindDocuments, 16, true);
            var expected = new List<string> { docs[0] };
            // A marker row has an empty first cell, the title, then 14 cells of ---, 16 cells in
            // all.
            string marker(string m) => "|" + m + string.Concat(Enumerable.Repeat("|---", 14));
            // Documents are paired with grid rows by position, so the grid must list them in the
            // shared list's order.
            foreach (var (d, row) in MMain.myTSCFindDocuments.Zip(docs.Skip(1), (d, r) => (d, r)))
            {
                expected.Add(row);
                var links = MMain.myTSCHyperlinks.Where(h => h.Filename == d.Filename).ToList();
                if (links.Count > 0)
                    expected.Add(marker("HYPERLINKS"));
                // A hyperlink row has two empty cells, the link's ten fields, then three empties
                // and ---, 16 cells in all.
                expected.AddRange(links.Select(h => string.Join("|", "", "", h.LinkTitle, h.Hyperlink, h.HyperlinkExists, h.Position, h.Filename, h.Folder,
                    h.LastModificationDate, h.LastAccessDate, h.Owner, h.SharePointURL, "", "", "", "---")));
                // For the workbook only the three section markers are expected; AssertHolds allows
                // their item rows to lie between them.
                if (d.Filename == "book.xlsx")
                    expected.AddRange(new[] { "OLE LINKS", "LINK SOURCES", "PIVOT TABLES" }.Select(marker));
            }
            foreach (string format in Formats.Skip(1))
            {
                Assert.Equal(new[] { "ReplaceMagic - Export" }, Export(new frmReportViewSelector(), Out("merged", format), "chkExportTo" + format, "chkDetailedExportMerged"));
                AssertHolds(Out("merged", format), expected);
            }
        }
    }
}
