/*
 * Builds a Word package holding one item of each kind the engine looks at, each containing "old",
 * then checks what cWordTotal's scan puts into MMain's result queues and what its replace writes
 * back to the file. The constructor empties those queues and sets the search and replace pair old
 * to new before each test, and Dispose restores MMain and the SHAREPOINT_FOLDER variable and then
 * deletes the temp folder. The usual path is Make, then Scan or Replace, then Texts, which reopens
 * the saved package and returns its text by part. The password tests use Aspose.Words to write an
 * encrypted copy. The SharePoint tests lay out a site under the temp folder through Library and
 * call the SharePoint entry points.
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
using Dw = DocumentFormat.OpenXml.Drawing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Tests
{
    /// <summary>The Word engine (cWordTotal) through its scan and replace entry points, on documents
    /// made here with OpenXml. MMain's fields are put back after every test.</summary>
    public class WordEngineTests : MMainState, IDisposable
    {
        /// <summary>
        /// A new GUID folder for each test instance, removed in Dispose.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "word-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The variable's value before any test changes it, so Dispose can put it back; a null
        /// value there removes the variable again.
        /// </summary>
        private readonly string spFolder = Environment.GetEnvironmentVariable("SHAREPOINT_FOLDER");
        /// <summary>
        /// Base URL of the test site; Library mirrors its host and path as folders under the temp
        /// directory.
        /// </summary>
        private const string Site = "http://intranet/sites/team";

        public WordEngineTests()
        {
            Directory.CreateDirectory(dir);
            MMain.myTSCFindDocuments = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayFindDocuments>();
            MMain.myTSCHyperlinks = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks>();
            MMain.myTSCOLE = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayOLEObjects>();
            MMain.myTSCLinkSources = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayLinkSources>();
            MMain.myTSCSearchReplace = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArraySearchReplace>();
            MMain.myTSCAdditionalInfo = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayAdditionalInfo>();
            // Search text followed by its replacement; tests that need another pattern overwrite
            // the list.
            MMain.C = new Collection { "old", "new" };
            MMain.ContinueReplacements = true;
        }

        /// <summary>
        /// Restores MMain and the environment before deleting, so a failing delete cannot leave
        /// them changed; IOException from a held file is ignored.
        /// </summary>
        public void Dispose()
        {
            RestoreMMain();
            Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", spFolder);
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Space is set to Preserve so leading and trailing blanks in the run text survive in the
        /// saved XML.
        /// </summary>
        private static W.Run R(string text) => new W.Run(new W.Text(text) { Space = SpaceProcessingModeValues.Preserve });
        private static W.Run Fc(W.FieldCharValues v) => new W.Run(new W.FieldChar { FieldCharType = v });
        /// <summary>
        /// A complex field in five runs (begin, code, separate, result, end), so the code text and
        /// the shown result are separate runs.
        /// </summary>
        private static W.Paragraph Field(string code, string result) =>
            new W.Paragraph(Fc(W.FieldCharValues.Begin), new W.Run(new W.FieldCode(code) { Space = SpaceProcessingModeValues.Preserve }),
                Fc(W.FieldCharValues.Separate), R(result), Fc(W.FieldCharValues.End));
        /// <summary>
        /// Relative Uri when the string parses as one, such as x.htm, otherwise an absolute one, so
        /// short link targets stay relative in the package.
        /// </summary>
        private static Uri U(string s) => Uri.TryCreate(s, UriKind.Relative, out Uri u) ? u : new Uri(s);

        /// <summary>A docx with one piece of each kind the engine handles, each holding "old".</summary>
        private string Make(string name = "sample.docx")
        {
            string path = Path.Combine(dir, name);
            using (var wd = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                var m = wd.AddMainDocumentPart();
                // External hyperlink relationships; the body's two Hyperlink elements refer to
                // them by id.
                var web = m.AddHyperlinkRelationship(U("http://old.example.com/page"), true);
                var shortLink = m.AddHyperlinkRelationship(U("x.htm"), true);
                // A linked OLE object whose address carries the item !Sheet1!R1C1, and a linked
                // image; the scan test expects the OLE row to read just C:\old\sheet.xlsx.
                var ole = m.AddExternalRelationship("http://schemas.openxmlformats.org/officeDocument/2006/relationships/oleObject", U("file:///C:/old/sheet.xlsx!Sheet1!R1C1"));
                var img = m.AddExternalRelationship("http://schemas.openxmlformats.org/officeDocument/2006/relationships/image", U(@"C:\old\pic.png"));
                var header = m.AddNewPart<HeaderPart>();
                header.Header = new W.Header(new W.Paragraph(R("Header old text")));
                var footer = m.AddNewPart<FooterPart>();
                footer.Footer = new W.Footer(new W.Paragraph(R("Footer old text")));
                m.AddNewPart<FootnotesPart>().Footnotes = new W.Footnotes(new W.Footnote(new W.Paragraph(R("Footnote old"))) { Id = 1 });
                m.AddNewPart<EndnotesPart>().Endnotes = new W.Endnotes(new W.Endnote(new W.Paragraph(R("Endnote old"))) { Id = 1 });
                m.AddNewPart<WordprocessingCommentsPart>().Comments = new W.Comments(new W.Comment(new W.Paragraph(R("Comment old"))) { Id = "0", Author = "me" });
                var settings = m.AddNewPart<DocumentSettingsPart>();
                // The attached template belongs to the settings part rather than the main part,
                // and AttachedTemplate refers to it by id.
                var tmpl = settings.AddExternalRelationship("http://schemas.openxmlformats.org/officeDocument/2006/relationships/attachedTemplate", U(@"C:\old\tmpl.dotx"));
                settings.Settings = new W.Settings(new W.AttachedTemplate { Id = tmpl.Id });
                // "old" is split across runs as "Text o" + "ld and b" + "old old.", and "bold"
                // also contains it; the rest are two hyperlinks, HYPERLINK and LINK fields, a DATE
                // field, the bookmark oldMark, a linked OLE object and a linked picture, with
                // header and footer attached by the section properties.
                m.Document = new W.Document(new W.Body(
                    new W.Paragraph(R("Text o"), R("ld and b"), R("old old.")),
                    new W.Paragraph(new W.Hyperlink(R("Old site")) { Id = web.Id }, new W.Hyperlink(R("short")) { Id = shortLink.Id }),
                    Field(@" HYPERLINK ""\\\\server\\old\\doc.docx"" ", "old doc"),
                    Field(@" LINK Excel.Sheet.12 ""C:\\old\\book.xlsx"" ""Sheet1!R1C1"" \a ", "old 42"),
                    new W.Paragraph(new W.SimpleField(R("old date")) { Instruction = " DATE " }),
                    new W.Paragraph(new W.BookmarkStart { Name = "oldMark", Id = "1" }, R("marked"), new W.BookmarkEnd { Id = "1" }),
                    new W.Paragraph(new W.Run(new W.EmbeddedObject(new DocumentFormat.OpenXml.Vml.Shape { Id = "s1" },
                        new DocumentFormat.OpenXml.Vml.Office.OleObject { Type = DocumentFormat.OpenXml.Vml.Office.OleValues.Link, ProgId = "Excel.Sheet.12", ShapeId = "s1", Id = ole.Id }))),
                    new W.Paragraph(new W.Run(new W.Drawing(new Dw.Wordprocessing.Inline(new Dw.Wordprocessing.Extent { Cx = 9525, Cy = 9525 },
                        new Dw.Wordprocessing.DocProperties { Id = 1, Name = "p" },
                        new Dw.Graphic(new Dw.GraphicData(new Dw.Pictures.Picture(new Dw.Pictures.BlipFill(new Dw.Blip { Link = img.Id })))
                        { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))))),
                    new W.SectionProperties(new W.HeaderReference { Id = m.GetIdOfPart(header), Type = W.HeaderFooterValues.Default },
                        new W.FooterReference { Id = m.GetIdOfPart(footer), Type = W.HeaderFooterValues.Default })));
                // Core, extended and custom properties each hold "old", for the property switches.
                wd.PackageProperties.Creator = "old author";
                wd.AddExtendedFilePropertiesPart().Properties = new DocumentFormat.OpenXml.ExtendedProperties.Properties(
                    new DocumentFormat.OpenXml.ExtendedProperties.Company("old co"));
                wd.AddCustomFilePropertiesPart().Properties = new DocumentFormat.OpenXml.CustomProperties.Properties(
                    new DocumentFormat.OpenXml.CustomProperties.CustomDocumentProperty(new DocumentFormat.OpenXml.VariantTypes.VTLPWSTR("old dept"))
                    { FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}", PropertyId = 2, Name = "Dept" });
            }
            return path;
        }

        /// <summary>
        /// Fixed dates and user; folder, size and extension come from the path.
        /// </summary>
        private static void Scan(string path) =>
            new cWordTotal().OpenDocumentScan(path, Path.GetFileName(path), Path.GetDirectoryName(path), new FileInfo(path).Length, false, "01.01.2020", "01.01.2020", "me", Path.GetExtension(path));

        /// <summary>
        /// all turns a whole group of switches on at once, while text, wholeWord, backup, footnote
        /// and regex each set one; .bak is the suffix of the backup copy checked in the replace
        /// test.
        /// </summary>
        private static void Replace(string path, bool all, bool text = false, bool wholeWord = false, bool backup = false, bool footnote = false, bool regex = false) =>
            new cWordTotal().OpenDocumentReplacement(path, Path.GetFileName(path), Path.GetDirectoryName(path), new FileInfo(path).Length, false,
                wholeWord, true, false, regex, "", all, all, false, all, text, all, all, all, all, footnote, all, false, false, all, all,
                backup, ".bak", "", true, "me");

        /// <summary>The text of each part of a saved document, by part kind.</summary>
        private static Dictionary<string, string> Texts(string path)
        {
            // Opened read-only; InnerText joins run text, so a word split over runs reads whole,
            // and for fields it holds the code text as well as the result.
            using (var wd = WordprocessingDocument.Open(path, false))
            {
                var m = wd.MainDocumentPart;
                return new Dictionary<string, string>
                {
                    ["body"] = m.Document.Body.InnerText, ["header"] = m.HeaderParts.Single().Header.InnerText,
                    ["footer"] = m.FooterParts.Single().Footer.InnerText, ["footnote"] = m.FootnotesPart.Footnotes.InnerText,
                    ["endnote"] = m.EndnotesPart.Endnotes.InnerText, ["comment"] = m.WordprocessingCommentsPart.Comments.InnerText,
                    ["bookmark"] = m.Document.Body.Descendants<W.BookmarkStart>().Single().Name,
                    ["props"] = wd.PackageProperties.Creator + "|" + wd.ExtendedFilePropertiesPart.Properties.Company.Text + "|" + wd.CustomFilePropertiesPart.Properties.InnerText,
                };
            }
        }

        [Fact]
        public void Scan_QueuesEachLinkAndTheDocument()
        {
            // Turned on so the document row fills TemplatePath and TemplateName.
            MMain.IncludeTemplateName = MMain.IncludeTemplatePath = true;
            string path = Make();
            Scan(path);

            // Both relationship hyperlinks have their display text as the title, and the HYPERLINK
            // field has its result as the title.
            Assert.Equal(new[] { "http://old.example.com/page|Old site", "x.htm|short", @"\\server\old\doc.docx|old doc" },
                MMain.myTSCHyperlinks.Select(h => h.Hyperlink + "|" + h.LinkTitle));
            // Every link row reports that its target was not checked.
            Assert.All(MMain.myTSCHyperlinks, h => Assert.Equal("No check", h.HyperlinkExists));
            Assert.Equal(new[] { @"C:\old\sheet.xlsx", @"C:\old\pic.png" }, MMain.myTSCOLE.Select(o => o.OLEObject));
            var source = Assert.Single(MMain.myTSCLinkSources);
            // The LINK field gives the single link source, named after its field result.
            Assert.Equal(@"C:\old\book.xlsx|old 42", source.SourceFile + "|" + source.Name);
            var doc = Assert.Single(MMain.myTSCFindDocuments);
            // Counts on the document row: 3 hyperlinks, 2 OLE links (object and image) and 1 link
            // source.
            Assert.Equal((3, 2, 1), (doc.NumberOfHyperlinks, doc.NumberOfOLELinks, doc.NumberOfLinkSources));
            // The template path comes from the settings relationship and the name is its file
            // part.
            Assert.Equal(@"C:\old\tmpl.dotx|tmpl.dotx", doc.TemplatePath + "|" + doc.TemplateName);
            Assert.Empty(MMain.myTSCAdditionalInfo);
        }

        [Fact]
        public void Replace_ChangesEachEnabledPartSavesAndBacksUp()
        {
            // Author, company and custom property replacement on, for the three property strings
            // checked below.
            MMain.inAuthor = MMain.inCompany = MMain.inCustomDocumentProperties = true;
            string path = Make();
            // The original bytes, kept to compare with the backup copy.
            byte[] before = File.ReadAllBytes(path);
            Replace(path, all: true, backup: true);

            var t = Texts(path);
            Assert.Equal("Header new text|Footer new text|Comment new|newMark|new author|new co|new dept",
                string.Join("|", t["header"], t["footer"], t["comment"], t["bookmark"], t["props"]));
            // Footnotes and body text were not enabled; the field results were.
            Assert.Equal("Footnote old|Endnote old", t["footnote"] + "|" + t["endnote"]);
            // Because InnerText includes field codes, this also shows the HYPERLINK and LINK paths
            // rewritten and the DATE result changed, while "old" in running text and "Old site"
            // stay.
            Assert.Equal("Text old and bold old.Old siteshort HYPERLINK \"\\\\\\\\server\\\\new\\\\doc.docx\" new doc LINK Excel.Sheet.12 \"C:\\\\new\\\\book.xlsx\" \"Sheet1!R1C1\" \\a new 42new datemarked", t["body"]);
            // The backup holds exactly the bytes from before the replace.
            Assert.Equal(before, File.ReadAllBytes(path + ".bak"));
            // The template path change is reported under its own row type.
            Assert.Contains("Document Template", MMain.myTSCSearchReplace.Select(r => r.Type));

            Scan(path);
            // The rescan reads the rewritten targets; x.htm had no match and is unchanged.
            Assert.Equal(new[] { "http://new.example.com/page", "x.htm", @"\\server\new\doc.docx" }, MMain.myTSCHyperlinks.Select(h => h.Hyperlink));
            Assert.Equal(new[] { @"C:\new\sheet.xlsx", @"C:\new\pic.png" }, MMain.myTSCOLE.Select(o => o.OLEObject));
            Assert.Equal(@"C:\new\book.xlsx", MMain.myTSCLinkSources.Single().SourceFile);
        }

        [Fact]
        public void Replace_Text_WholeWordsAcrossRuns()
        {
            string path = Make();
            Replace(path, all: false, text: true, wholeWord: true);

            var t = Texts(path);
            // "old" split across three runs is still matched, and "bold" is kept because
            // whole-word mode is on.
            Assert.StartsWith("Text new and bold new.", t["body"]);
            // The text switch also reaches the header.
            Assert.Equal("Header new text", t["header"]);
            var row = Assert.Single(MMain.myTSCSearchReplace);
            // All text changes are reported in one row with their total count.
            Assert.Equal("Text|Number of changes: 10", row.Type + "|" + row.AdditionalInfo);
        }

        [Fact]
        public void Replace_Preview_QueuesButDoesNotSave()
        {
            MMain.ReplacePreview = true;
            string path = Make();
            byte[] before = File.ReadAllBytes(path);
            Replace(path, all: false, text: true);

            // Preview still queues the change row.
            Assert.Single(MMain.myTSCSearchReplace);
            // The file is byte for byte as before, so nothing was saved.
            Assert.Equal(before, File.ReadAllBytes(path));
        }

        [Fact]
        public void Replace_LongPathTemplate_KeepsItsFormat()
        {
            MMain.LongPathOpen = true;
            // \b marks word boundaries, so this pattern matches "old" only as a whole word.
            MMain.C = new Collection { @"\bold\b", "new" };
            // Saved with the macro-enabled template extension.
            string path = Make("sample.dotm");
            Replace(path, all: false, footnote: true, regex: true);

            var t = Texts(path);
            // Only the footnote switch is on: footnotes and endnotes change, the header does not.
            Assert.Equal("Footnote new|Endnote new|Header old text", t["footnote"] + "|" + t["endnote"] + "|" + t["header"]);
            using (var wd = WordprocessingDocument.Open(path, false))
                Assert.Equal(WordprocessingDocumentType.MacroEnabledTemplate, wd.DocumentType);
        }

        [Fact]
        public void PasswordToOpen_IsUsedAndKeptOnSave()
        {
            string plain = Make();
            string path = Path.Combine(dir, "locked.docx");
            // Aspose.Words writes an encrypted copy with the open password pw.
            new Aspose.Words.Document(plain).Save(path, new Aspose.Words.Saving.OoxmlSaveOptions { Password = "pw" });

            Scan(path);
            // Without a password the scan can only report the protection.
            Assert.Equal("Document password protected", MMain.myTSCAdditionalInfo.Single().AdditionalInfo);
            // Open passwords stand at the odd places of the imported list.
            MMain.MultiplePasswords = true;
            // "wrong" and "pw" sit at the odd places, each followed by the same entry.
            MMain.CPasswordsImportList = new Collection { "wrong", "unprotect", "pw", "unprotect" };
            Replace(path, all: true);

            Assert.Equal(0xD0, File.ReadAllBytes(path)[0]);
            MMain.MultiplePasswords = false;
            // After the save, pw given alone as PasswordOpen must open the file and show the
            // replaced link.
            MMain.PasswordOpen = "pw";
            Scan(path);
            Assert.Equal("http://new.example.com/page", MMain.myTSCHyperlinks.First().Hyperlink);
        }

        [Fact]
        public void UnreadableFiles_AreReportedWithTheirReason()
        {
            string doc = Path.Combine(dir, "old.doc");
            // A file named .doc holding only a twelve-byte header.
            File.WriteAllBytes(doc, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 0, 0, 0, 0 });
            // Its unsupported-format note is queued first.
            Replace(doc, all: true);
            // An encrypted file whose package is missing: the password stage fails with its own reason.
            string broken = Path.Combine(dir, "broken.docx");
            // OpenMcdf writes a storage file with an eight-byte EncryptionInfo stream and nothing
            // else, under a .docx name.
            using (var root = OpenMcdf.RootStorage.Create(broken))
            using (var s = root.CreateStream("EncryptionInfo"))
                s.Write(new byte[] { 4, 0, 4, 0, 0x40, 0, 0, 0 }, 0, 8);
            // A password is set so the replace gets as far as the password stage.
            MMain.PasswordOpen = "pw";
            Replace(broken, all: true);

            var bad = MMain.myTSCAdditionalInfo.ToList();
            Assert.Equal(2, bad.Count);
            Assert.Equal("ReplaceMagic does not support format:Doc", bad[0].AdditionalInfo);
            // The second note must carry a real reason rather than a null-reference message.
            Assert.DoesNotContain("Object reference", bad[1].AdditionalInfo);
            // Neither file produced a change row.
            Assert.Empty(MMain.myTSCSearchReplace);
        }
        /// <summary>The library folder of a SharePoint site kept in the temp folder; MMain's context opens the site.</summary>
        private string Library()
        {
            // Folders mirror the site URL: host intranet, then sites/team, with Docs as the
            // library; the .web file in the site folder holds the title Team.
            string lib = Path.Combine(dir, "sp", "intranet", "sites", "team", "Docs");
            Directory.CreateDirectory(lib);
            File.WriteAllText(Path.Combine(lib, "..", ".web"), "Team");
            // The previous value of this variable is put back in Dispose.
            Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", Path.Combine(dir, "sp"));
            MMain.mainCtx = new Microsoft.SharePoint.Client.ClientContext(Site);
            return lib;
        }

        [Fact]
        public void SharePointScan_RetriesThePasswordOnTheDownload()
        {
            string file = Path.Combine(Library(), "locked.docx");
            // An encrypted copy of the sample document saved into the library.
            new Aspose.Words.Document(Make()).Save(file, new Aspose.Words.Saving.OoxmlSaveOptions { Password = "pw" });
            MMain.PasswordOpen = "pw";
            string url = Site + "/Docs/locked.docx";
            // The last argument is the server-relative path of the same file.
            new cWordTotal().OpenDocumentScanSharePoint(url, "locked.docx", Site + "/Docs", new FileInfo(file).Length, false,
                "01.01.2020", "01.01.2020", "me", ".docx", "/sites/team/Docs/locked.docx");

            // No password note, so the downloaded copy opened with PasswordOpen.
            Assert.Empty(MMain.myTSCAdditionalInfo);
            Assert.Equal(3, MMain.myTSCHyperlinks.Count);
            // Every link row carries the file's URL.
            Assert.All(MMain.myTSCHyperlinks, h => Assert.Equal(url, h.SharePointURL));
        }

        [Fact]
        public void SharePointReplace_FileCheckedOutByAnother_KeepsItsApproval()
        {
            string lib = Library();
            File.Copy(Make(), Path.Combine(lib, "a.docx"));
            // Tab-separated entries: the * line turns moderation on for every file, and the a.docx
            // line marks it as checked out by another user.
            File.WriteAllLines(Path.Combine(lib, ".library"), new[] { "*\tEnableModeration\ttrue", "a.docx\tCheckedOutBy\tcarol" });
            // The list row given to the engine matches the library entries: moderation on, its
            // path and the user holding the checkout.
            var row = new SharePointTests.Row { EnableModeration = true, fileref = "/sites/team/Docs/a.docx", CheckedOutUserID = "carol" };

            // The call is expected to return false for a file checked out by someone else.
            Assert.False(new cWordTotal().OpenDocumentReplacementSharePoint(Site + "/Docs/a.docx", "a.docx", Site + "/Docs", 100, false, false, true, false, false, "",
                true, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, "", "", false, "me", row.fileref, row));

            // A new client context reads the list item back after the call.
            var item = new Microsoft.SharePoint.Client.ClientContext(Site).Web.GetFileByServerRelativePath(Microsoft.SharePoint.Client.ResourcePath.FromDecodedUrl(row.fileref)).ListItemAllFields;
            item.Context.Load(item);
            item.Context.ExecuteQuery();
            // The test expects the approval status field to still read 0.
            Assert.Equal(0, item["_ModerationStatus"]);
            // The note names the user who holds the checkout.
            Assert.Contains("carol", MMain.myTSCAdditionalInfo.Single().AdditionalInfo);
        }

        [Fact]
        public void SharePointReplace_NothingToChange_KeepsItsApproval()
        {
            string lib = Library();
            File.Copy(Make(), Path.Combine(lib, "a.docx"));
            File.WriteAllLines(Path.Combine(lib, ".library"), new[] { "*\tEnableModeration\ttrue" });
            // A search text absent from the document, so the replace has nothing to change.
            MMain.C = new Collection { "absent", "new" };
            var row = new SharePointTests.Row { EnableModeration = true, fileref = "/sites/team/Docs/a.docx" };

            Assert.False(new cWordTotal().OpenDocumentReplacementSharePoint(Site + "/Docs/a.docx", "a.docx", Site + "/Docs", 100, false, false, true, false, false, "",
                true, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, "", "", false, "me", row.fileref, row));

            var item = new Microsoft.SharePoint.Client.ClientContext(Site).Web.GetFileByServerRelativePath(Microsoft.SharePoint.Client.ResourcePath.FromDecodedUrl(row.fileref)).ListItemAllFields;
            item.Context.Load(item);
            item.Context.ExecuteQuery();
            // With no change made, the approval status is still expected to read 0.
            Assert.Equal(0, item["_ModerationStatus"]);
        }

        [Fact]
        public void Replace_Preview_LeavesAReadOnlyFileReadOnly()
        {
            // Preview on, with changes to read-only files allowed.
            MMain.ReplacePreview = MMain.ChangeReadOnlyDocuments = true;
            string path = Make();
            new FileInfo(path).IsReadOnly = true;
            // Only the text switch is on, and preview is on.
            new cWordTotal().OpenDocumentReplacement(path, Path.GetFileName(path), dir, new FileInfo(path).Length, true,
                false, true, false, false, "", false, false, false, false, true, false, false, false, false, false, false, false, false, false, false,
                false, ".bak", "", true, "me");

            // One change row is queued.
            Assert.Single(MMain.myTSCSearchReplace);
            // The preview did not clear the read-only attribute.
            Assert.True(new FileInfo(path).IsReadOnly);
            // Cleared so Dispose's recursive delete can remove the file, since that delete catches
            // only IOException.
            new FileInfo(path).IsReadOnly = false;
        }
    }
}
