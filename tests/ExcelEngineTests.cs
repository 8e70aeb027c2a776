/*
 * Builds small Excel workbooks in a per-test temporary folder, runs the CExcelTotal scan and
 * replace entry points over them, and checks two things: what lands in MMain's shared concurrent
 * queues, and what is written back to disk. The constructor replaces every result queue and sets
 * the search pair to "old" and "new", so each test starts from empty results. Most tests call Make
 * to get one xlsx with "old" in every readable place, then run Scan or Replace. They read the file
 * back with the Open XML SDK, Aspose.Cells or NPOI. Replace tests often scan again afterwards, so
 * the scan queues double as proof of what was saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Cynotia.ReplaceMagic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.VisualBasic;
using Xunit;
using Ep = DocumentFormat.OpenXml.ExtendedProperties;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Tests
{
    /// <summary>The Excel engine (CExcelTotal) through its scan and replace entry points, on workbooks
    /// made here. MMain's fields are put back after every test.</summary>
    public class ExcelEngineTests : MMainState, IDisposable
    {
        /// <summary>
        /// One folder per test instance, and xUnit creates a new instance for each test, so no two
        /// tests share files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "excel-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Namespace declarations spliced into each raw SpreadsheetML root below, so the SDK parses
        /// the elements and resolves the r:id attributes.
        /// </summary>
        private const string Ns = "xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
        /// <summary>
        /// Relationship type prefix; the suffix appended below picks the kind of external target,
        /// externalLinkPath or oleObject.
        /// </summary>
        private const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";

        public ExcelEngineTests()
        {
            Directory.CreateDirectory(dir);
            // Every queue is replaced rather than drained, so Single, Empty and count assertions
            // see only this test's results.
            MMain.myTSCFindDocuments = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayFindDocuments>();
            MMain.myTSCHyperlinks = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks>();
            MMain.myTSCOLE = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayOLEObjects>();
            MMain.myTSCLinkSources = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayLinkSources>();
            MMain.myTSCPivotTables = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayPivotTables>();
            MMain.myTSCSearchReplace = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArraySearchReplace>();
            MMain.myTSCAdditionalInfo = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayAdditionalInfo>();
            // The pair the engine searches and replaces: every "new" value asserted below comes
            // from this second item, and a test swaps the first for "absent" to get no match.
            MMain.C = new Collection { "old", "new" };
            MMain.ContinueReplacements = true;
        }

        public void Dispose()
        {
            RestoreMMain();
            // Only IOException is swallowed, so a file still held open does not fail disposal once
            // MMain has been restored.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Tries the string as a relative Uri first and falls back to the absolute constructor,
        /// which accepts rooted Windows paths such as C:\old\book.xlsx.
        /// </summary>
        private static Uri U(string s) => Uri.TryCreate(s, UriKind.Relative, out Uri u) ? u : new Uri(s);

        /// <summary>An xlsx holding "old" in each place the engine reads: cell text, a formula, cell and
        /// shape hyperlinks, a comment, header and footer, an external link, a linked OLE object, a data
        /// connection, a pivot table and document properties.</summary>
        private string Make(string name = "book.xlsx")
        {
            string path = Path.Combine(dir, name);
            // Parts are written when the using block disposes the document; the path is returned
            // only after that.
            using (var d = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var wb = d.AddWorkbookPart();
                var ws = wb.AddNewPart<WorksheetPart>();
                var link = ws.AddHyperlinkRelationship(new Uri("http://old.example.com/"), true);
                // First external reference: a link to another workbook, reported as a link source
                // with an empty name and n.a for source file and command.
                var ext = wb.AddNewPart<ExternalWorkbookPart>();
                ext.ExternalLink = new X.ExternalLink($"<externalLink {Ns}><externalBook r:id=\"{ext.AddExternalRelationship(Rel + "externalLinkPath", U(@"C:\old\book.xlsx")).Id}\"/></externalLink>");
                // Second external reference holds an oleLink; the sheet's oleObject names [2], so
                // the order of externalReferences in the workbook XML must keep this part second.
                var ole = wb.AddNewPart<ExternalWorkbookPart>();
                ole.ExternalLink = new X.ExternalLink($"<externalLink {Ns}><oleLink r:id=\"{ole.AddExternalRelationship(Rel + "oleObject", U(@"C:\old\doc.docx")).Id}\" progId=\"Word.Document.12\"/></externalLink>");
                // Shared string index 0, used by A1 through t="s"; after replacement the test
                // reads A1 back as an inline string.
                wb.AddNewPart<SharedStringTablePart>().SharedStringTable = new X.SharedStringTable($"<sst {Ns}><si><t>old text</t></si></sst>");
                ws.AddNewPart<WorksheetCommentsPart>().Comments = new X.Comments($"<comments {Ns}><authors><author>me</author></authors><commentList><comment ref=\"C3\" authorId=\"0\"><text><t>old note</t></text></comment></commentList></comments>");
                // Drawing with one shape that has its own hyperlink and the text "old shape"; the
                // scan lists it with only the sheet name as position.
                var dp = ws.AddNewPart<DrawingsPart>();
                string shapeLink = dp.AddHyperlinkRelationship(new Uri("http://old.example.com/shape"), true).Id;
                dp.WorksheetDrawing = new DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing(
                    "<xdr:wsDr xmlns:xdr=\"http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                    "<xdr:twoCellAnchor><xdr:from><xdr:col>3</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>1</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:from><xdr:to><xdr:col>5</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>4</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:to>" +
                    $"<xdr:sp><xdr:nvSpPr><xdr:cNvPr id=\"2\" name=\"Box\"><a:hlinkClick r:id=\"{shapeLink}\"/></xdr:cNvPr><xdr:cNvSpPr/></xdr:nvSpPr><xdr:spPr/><xdr:txBody><a:bodyPr/><a:p><a:r><a:t>old shape</a:t></a:r></a:p></xdr:txBody></xdr:sp><xdr:clientData/></xdr:twoCellAnchor></xdr:wsDr>");
                // One connection holds "old" in four places: name, odc file, connection string and
                // command, each of which shows up in the link source row.
                wb.AddNewPart<ConnectionsPart>().Connections = new X.Connections($"<connections {Ns}><connection id=\"1\" name=\"old conn\" odcFile=\"C:\\old\\query.odc\" type=\"1\"><dbPr connection=\"Data Source=C:\\old\\db.accdb\" command=\"SELECT * FROM old\"/></connection></connections>");
                var pt = ws.AddNewPart<PivotTablePart>();
                var pc = pt.AddNewPart<PivotTableCacheDefinitionPart>();
                // The cache definition is created under the pivot table part and also added to the
                // workbook part, because the workbook's pivotCaches entry needs a workbook
                // relationship id for it.
                wb.AddPart(pc);
                // Sheet "old data" and range A1:A2 become the pivot source "old data!A1:A2" in the
                // scan.
                pc.PivotCacheDefinition = new X.PivotCacheDefinition($"<pivotCacheDefinition {Ns}><cacheSource type=\"worksheet\"><worksheetSource ref=\"A1:A2\" sheet=\"old data\"/></cacheSource><cacheFields count=\"0\"/></pivotCacheDefinition>");
                pt.PivotTableDefinition = new X.PivotTableDefinition($"<pivotTableDefinition {Ns} name=\"oldPivot\" cacheId=\"1\" dataCaption=\"Values\"><location ref=\"F1:G3\" firstHeaderRow=\"1\" firstDataRow=\"1\" firstDataCol=\"1\"/></pivotTableDefinition>");
                // A1 is a shared string, B1 an inline string with an external link, A2 the number
                // 42 (no text, so never changed), B2 a formula with a cached value, and A3 an
                // inline string with an internal link. The header and footer carry &L, &C and &R
                // section codes around the text.
                ws.Worksheet = new X.Worksheet($"<worksheet {Ns}><sheetData>" +
                    "<row r=\"1\"><c r=\"A1\" t=\"s\"><v>0</v></c><c r=\"B1\" t=\"inlineStr\"><is><t>old site</t></is></c></row>" +
                    "<row r=\"2\"><c r=\"A2\"><v>42</v></c><c r=\"B2\" t=\"str\"><f>CONCATENATE(\"old\",A2)</f><v>old42</v></c></row>" +
                    "<row r=\"3\"><c r=\"A3\" t=\"inlineStr\"><is><t>to old</t></is></c></row></sheetData>" +
                    $"<hyperlinks><hyperlink ref=\"B1\" r:id=\"{link.Id}\"/><hyperlink ref=\"A3\" location=\"Sheet2!A1\"/></hyperlinks>" +
                    "<headerFooter><oddHeader>&amp;Lold left&amp;Cmid</oddHeader><oddFooter>&amp;Rold right</oddFooter></headerFooter>" +
                    $"<drawing r:id=\"{ws.GetIdOfPart(dp)}\"/><oleObjects><oleObject progId=\"Word.Document.12\" link=\"[2]!''''\" oleUpdate=\"OLEUPDATE_ALWAYS\" shapeId=\"1025\"/></oleObjects></worksheet>");
                // The sheet is named "old data", so the sheet name itself is a match; positions
                // and the pivot source later read "new data".
                wb.Workbook = new X.Workbook($"<workbook {Ns}><sheets><sheet name=\"old data\" sheetId=\"1\" r:id=\"{wb.GetIdOfPart(ws)}\"/></sheets>" +
                    $"<externalReferences><externalReference r:id=\"{wb.GetIdOfPart(ext)}\"/><externalReference r:id=\"{wb.GetIdOfPart(ole)}\"/></externalReferences>" +
                    $"<pivotCaches><pivotCache cacheId=\"1\" r:id=\"{wb.GetIdOfPart(pc)}\"/></pivotCaches></workbook>");
                // The three properties are changed only when inAuthor, inCompany and
                // inCustomDocumentProperties are set, as the full replace test does.
                d.PackageProperties.Creator = "old author";
                d.AddExtendedFilePropertiesPart().Properties = new Ep.Properties(new Ep.Company("old co"));
                d.AddCustomFilePropertiesPart().Properties = new DocumentFormat.OpenXml.CustomProperties.Properties(
                    new DocumentFormat.OpenXml.CustomProperties.CustomDocumentProperty(new DocumentFormat.OpenXml.VariantTypes.VTLPWSTR("old dept"))
                    { FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}", PropertyId = 2, Name = "Dept" });
            }
            return path;
        }

        /// <summary>
        /// Fixed dates and author fill the metadata arguments; only the path-derived values change
        /// between calls.
        /// </summary>
        private static void Scan(string path) =>
            new CExcelTotal().OpenDocumentScan(path, Path.GetFileName(path), Path.GetDirectoryName(path), new FileInfo(path).Length, false, "01.01.2020", "01.01.2020", "me", Path.GetExtension(path));

        /// <summary>
        /// Every option fed by all switches together, while text is separate, so all:false gives a
        /// run limited to cell text; backup copies use the ".bak" suffix.
        /// </summary>
        private static void Replace(string path, bool all, bool text = true, bool backup = false, bool readOnly = false) =>
            new CExcelTotal().OpenDocumentReplacement(path, Path.GetFileName(path), Path.GetDirectoryName(path), new FileInfo(path).Length, readOnly,
                false, true, false, false, "", all, all, all, all, text, all, all, all, false, false, false, false, false, all, all,
                backup, ".bak", "", false, "me");

        [Fact]
        public void Scan_QueuesEachLinkPivotAndTheDocument()
        {
            string path = Make();
            Scan(path);

            // Order is cell B1, then the internal link at A3 (its target is the location, not a
            // URL), then the shape link last.
            Assert.Equal(new[] { "http://old.example.com/|old site|B1 (old data)", "Sheet2!A1|to old|A3 (old data)", "http://old.example.com/shape|old shape|old data" },
                MMain.myTSCHyperlinks.Select(h => h.Hyperlink + "|" + h.LinkTitle + "|" + h.Position));
            var ole = Assert.Single(MMain.myTSCOLE);
            Assert.Equal(@"C:\old\doc.docx|old data", ole.OLEObject + "|" + ole.Worksheet);
            // The external workbook comes first with an empty name, then the connection; the two
            // rows account for the link-source count of 2 below.
            Assert.Equal(new[] { @"|C:\old\book.xlsx|n.a|n.a", @"old conn|Data Source=C:\old\db.accdb|C:\old\query.odc|SELECT * FROM old" },
                MMain.myTSCLinkSources.Select(l => l.Name + "|" + l.ConnectionInfo + "|" + l.SourceFile + "|" + l.Command));
            var pivot = Assert.Single(MMain.myTSCPivotTables);
            Assert.Equal("oldPivot|old data!A1:A2|old data", pivot.Name + "|" + pivot.SourceFile + "|" + pivot.Worksheet);
            var doc = Assert.Single(MMain.myTSCFindDocuments);
            // Counts in the document row match the queues above: three links, one OLE link, two
            // sources, one pivot.
            Assert.Equal((3, 1, 2, 1), (doc.NumberOfHyperlinks, doc.NumberOfOLELinks, doc.NumberOfLinkSources, doc.NumberOfPivotTables));
            Assert.Empty(MMain.myTSCAdditionalInfo);
        }

        [Fact]
        public void Replace_ChangesEveryEnabledPlaceSavesAndBacksUp()
        {
            // Without these flags author, company and custom property would stay "old".
            MMain.inAuthor = MMain.inCompany = MMain.inCustomDocumentProperties = true;
            string path = Make();
            // Read before Replace so the backup can be shown to hold the untouched original bytes.
            byte[] before = File.ReadAllBytes(path);
            Replace(path, all: true, backup: true);

            Assert.Equal(before, File.ReadAllBytes(path + ".bak"));
            Assert.Empty(MMain.myTSCAdditionalInfo);
            using (var d = SpreadsheetDocument.Open(path, false))
            {
                var ws = d.WorkbookPart.WorksheetParts.Single().Worksheet;
                var cells = ws.Descendants<X.Cell>().ToList();
                // Cells come in document order A1, B1, A2, B2, A3; A2 stays 42, and only the
                // string literal inside B2's formula changes.
                Assert.Equal("new text|new site|42|CONCATENATE(\"new\",A2)|to new",
                    string.Join("|", cells[0].InlineString.InnerText, cells[1].InlineString.InnerText, cells[2].CellValue.Text, cells[3].CellFormula.Text, cells[4].InlineString.InnerText));
                Assert.Equal("&Lnew left&Cmid|&Rnew right", ws.Descendants<X.OddHeader>().Single().Text + "|" + ws.Descendants<X.OddFooter>().Single().Text);
                Assert.Equal("new note", d.WorkbookPart.WorksheetParts.Single().WorksheetCommentsPart.Comments.CommentList.InnerText);
                Assert.Equal("new author|new co|new dept", d.PackageProperties.Creator + "|" + d.ExtendedFilePropertiesPart.Properties.Company.Text + "|" + d.CustomFilePropertiesPart.Properties.InnerText);
            }

            // A fresh scan covers what the reads above do not: link targets, the OLE path,
            // connection strings and the pivot name and source.
            Scan(path);
            Assert.Equal(new[] { "http://new.example.com/|new site", "Sheet2!A1|to new", "http://new.example.com/shape|new shape" },
                MMain.myTSCHyperlinks.Select(h => h.Hyperlink + "|" + h.LinkTitle));
            Assert.Equal(@"C:\new\doc.docx", MMain.myTSCOLE.Single().OLEObject);
            Assert.Equal(new[] { @"C:\new\book.xlsx|n.a", @"Data Source=C:\new\db.accdb|SELECT * FROM new" },
                MMain.myTSCLinkSources.Select(l => l.ConnectionInfo + "|" + l.Command));
            Assert.Equal("newPivot|new data!A1:A2", MMain.myTSCPivotTables.Single().Name + "|" + MMain.myTSCPivotTables.Single().SourceFile);
        }

        [Fact]
        public void Replace_TextOnly_LeavesFormulasAndOtherPartsAlone()
        {
            string path = Make();
            Replace(path, all: false);

            // Only the three text cells are queued, each with "sheet : cell" as position; B2's
            // formula is not, and the file check below shows it kept "old".
            Assert.Equal(new[] { "Text|old data : A1|old text", "Text|old data : B1|old site", "Text|old data : A3|to old" },
                MMain.myTSCSearchReplace.Select(r => r.Type + "|" + r.AdditionalInfo + "|" + r.OldValue));
            using (var d = SpreadsheetDocument.Open(path, false))
                Assert.Equal("CONCATENATE(\"old\",A2)", d.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<X.CellFormula>().Single().Text);
        }

        [Fact]
        public void Replace_Preview_QueuesButDoesNotSave()
        {
            MMain.ReplacePreview = true;
            string path = Make();
            byte[] before = File.ReadAllBytes(path);
            Replace(path, all: true);

            // Preview still queues every match, but the file bytes must be identical afterwards.
            Assert.NotEmpty(MMain.myTSCSearchReplace);
            Assert.Equal(before, File.ReadAllBytes(path));
        }

        [Fact]
        public void Replace_ReadOnlyWorkbookWithoutMatch_StaysReadOnly()
        {
            MMain.ChangeReadOnlyDocuments = true;
            // No cell holds "absent", so nothing matches; the read-only attribute must survive
            // even though read-only files may be changed.
            MMain.C = new Collection { "absent", "new" };
            string path = Make();
            File.SetAttributes(path, FileAttributes.ReadOnly);
            Replace(path, all: true, readOnly: true);

            Assert.Empty(MMain.myTSCSearchReplace);
            Assert.True(new FileInfo(path).IsReadOnly);
        }

        [Fact]
        public void PasswordToOpen_IsTriedFromTheListAndKeptOnSave()
        {
            string path = Path.Combine(dir, "locked.xlsx");
            // Aspose.Cells re-saves Make's workbook with an open password "pw".
            var plain = new Aspose.Cells.Workbook(Make());
            plain.Settings.Password = "pw";
            plain.Save(path, Aspose.Cells.SaveFormat.Xlsx);

            Scan(path);
            // A scan with no known password leaves one message in the extra-info queue instead of
            // results.
            Assert.Equal("Document password protected", MMain.myTSCAdditionalInfo.Single().AdditionalInfo);
            MMain.MultiplePasswords = true;
            // The right password is third in the list, so the wrong entries before it must be
            // passed over.
            MMain.CPasswordsImportList = new Collection { "wrong", "x", "pw", "y" };
            Replace(path, all: true);

            // The saved file's first byte is checked to show that it was written in the protected
            // form again.
            Assert.Equal(0xD0, File.ReadAllBytes(path)[0]);
            Scan(path);
            // The later scan opens the file with the same password list, and the first link is
            // already replaced.
            Assert.Equal("http://new.example.com/", MMain.myTSCHyperlinks.First().Hyperlink);
        }

        [Fact]
        public void SharePoint_PasswordWorkbookIsScannedAndChangedInTheLibrary()
        {
            string site = "http://intranet/sites/team", root = Path.Combine(dir, "sp");
            // The library folder mirrors host and path of the site URL under the root given in
            // SHAREPOINT_FOLDER; the file name holds a space and '#'.
            string library = Path.Combine(root, "intranet", "sites", "team", "Shared Documents");
            string url = site + "/Shared Documents/Q #1.xlsx", fileRef = "/sites/team/Shared Documents/Q #1.xlsx";
            Directory.CreateDirectory(library);
            // Tab-separated settings line, read by the SharePoint layer the engine talks to.
            File.WriteAllLines(Path.Combine(library, ".library"), new[] { "*\tEnableVersioning\ttrue" });
            Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", root);
            try
            {
                MMain.mainCtx = new Microsoft.SharePoint.Client.ClientContext(site);
                var plain = new Aspose.Cells.Workbook(Make());
                plain.Settings.Password = "pw";
                plain.Save(Path.Combine(library, "Q #1.xlsx"), Aspose.Cells.SaveFormat.Xlsx);
                // Open password for the SharePoint paths, set directly here instead of through a
                // password list.
                MMain.PasswordOpen = "pw";

                new CExcelTotal().OpenDocumentScanSharePoint(url, "Q #1.xlsx", site + "/Shared Documents", 100, false, "", "", "me", ".xlsx", fileRef);
                // Scan results carry the SharePoint URL rather than a local path.
                Assert.Equal(url, MMain.myTSCFindDocuments.Single().SharePointURL);
                Assert.Equal(3, MMain.myTSCHyperlinks.Count(h => h.SharePointURL == url));
                Assert.True(new CExcelTotal().OpenDocumentReplacementSharePoint(url, "Q #1.xlsx", site + "/Shared Documents", 100, false, false, true, false, false, "",
                    true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, "", "", false, "me",
                    fileRef, new SharePointTests.Row { fileref = fileRef }));
            }
            finally
            {
                // Cleared in finally so no later test sees the fake SharePoint root.
                Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", null);
            }
            Assert.Empty(MMain.myTSCAdditionalInfo);
            // Emptied so the check below sees only the local rescan's links.
            MMain.myTSCHyperlinks = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks>();
            // PasswordOpen is still "pw"; the library copy is expected to hold the new link, so
            // the change was written there.
            Scan(Path.Combine(library, "Q #1.xlsx"));
            Assert.Equal("http://new.example.com/", MMain.myTSCHyperlinks.First().Hyperlink);
        }

        [Fact]
        public void SharePoint_ApprovedWorkbookKeepsItsApprovalWhenNotChanged()
        {
            string site = "http://intranet/sites/team", root = Path.Combine(dir, "sp");
            string library = Path.Combine(root, "intranet", "sites", "team", "Shared Documents");
            string url = site + "/Shared Documents/a.xlsx", fileRef = "/sites/team/Shared Documents/a.xlsx";
            Directory.CreateDirectory(library);
            File.Copy(Make(), Path.Combine(library, "a.xlsx"));
            // This library enables moderation, so the file's approval state is checked below.
            File.WriteAllLines(Path.Combine(library, ".library"), new[] { "*\tEnableModeration\ttrue" });
            Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", root);
            var row = new SharePointTests.Row { EnableModeration = true, fileref = fileRef };
            Func<bool> replace = () => new CExcelTotal().OpenDocumentReplacementSharePoint(url, "a.xlsx", site + "/Shared Documents", 100, false, false, true, false, false, "",
                true, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, "", "", false, "me", fileRef, row);
            Func<object> status = () =>
            {
                // A separate ClientContext reads the item's _ModerationStatus each time, so the
                // value comes from the file's current state.
                var item = new Microsoft.SharePoint.Client.ClientContext(site).Web.GetFileByServerRelativePath(Microsoft.SharePoint.Client.ResourcePath.FromDecodedUrl(fileRef)).ListItemAllFields;
                item.Context.Load(item);
                item.Context.ExecuteQuery();
                return item["_ModerationStatus"];
            };
            try
            {
                MMain.mainCtx = new Microsoft.SharePoint.Client.ClientContext(site);
                MMain.ReplacePreview = true;
                replace();
                Assert.NotEmpty(MMain.myTSCSearchReplace);
                // A preview run queues matches but must leave the status at 0.
                Assert.Equal(0, status());

                // A file checked out by another user is skipped and keeps its approval as well.
                MMain.ReplacePreview = false;
                // Marks the file as checked out by another user, both in the library file and in
                // the row passed to the engine.
                File.AppendAllLines(Path.Combine(library, ".library"), new[] { "a.xlsx\tCheckedOutBy\tcarol" });
                row.CheckedOutUserID = "carol";
                // The replacement returns false for the skipped file, the status is still 0, and
                // the message names the user holding it.
                Assert.False(replace());
                Assert.Equal(0, status());
                Assert.Contains("carol", MMain.myTSCAdditionalInfo.Single().AdditionalInfo);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", null);
            }
        }

        [Fact]
        public void Xls_IsChangedThroughNpoi_AndXlsbIsReportedAsUnsupported()
        {
            string xls = Path.Combine(dir, "old.xls");
            var hw = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = hw.CreateSheet("S");
            var cell = sheet.CreateRow(0).CreateCell(0);
            cell.SetCellValue("old text");
            cell.Hyperlink = new NPOI.HSSF.UserModel.HSSFHyperlink(NPOI.SS.UserModel.HyperlinkType.Url) { Address = "http://old.example.com/" };
            sheet.Header.Left = "old left";
            using (var f = File.Create(xls)) hw.Write(f);
            string xlsb = Path.Combine(dir, "book.xlsb");
            using (var z = System.IO.Packaging.Package.Open(xlsb, FileMode.Create))
                z.CreatePart(new Uri("/xl/workbook.bin", UriKind.Relative), "application/vnd.ms-excel.sheet.binary.macroEnabled.main");

            Replace(xls, all: true);
            Replace(xlsb, all: true);

            using (var f = File.OpenRead(xls))
            {
                var s = new NPOI.HSSF.UserModel.HSSFWorkbook(f).GetSheetAt(0);
                Assert.Equal("new text|http://new.example.com/|new left", s.GetRow(0).GetCell(0).StringCellValue + "|" + s.GetRow(0).GetCell(0).Hyperlink.Address + "|" + s.Header.Left);
            }
            // Single holds because the xls run adds no message; the one message belongs to the
            // xlsb file.
            var bad = Assert.Single(MMain.myTSCAdditionalInfo);
            Assert.Equal("This file's format is not supported (probably Excel version before Excel 2000)", bad.AdditionalInfo);
        }
    }
}
