/*
 * Builds small diagram packages and a plain .one file in a per-instance temp folder, runs the scan
 * and replace entry points of the two engines on them, and checks what lands in MMain's shared
 * result queues. The constructor resets those queues and flags before each test, and Dispose
 * restores MMain and deletes the folder. MakeVsdx writes the package parts together with the
 * relationship chain from the root to the document, then to the pages list, then to the page. Scan
 * feeds a file to the engine, and Links drains the hyperlink queue so that a later scan's rows can
 * be compared on their own. Replacement tests then rescan or reopen the saved file to see what was
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Text;
using Cynotia.ReplaceMagic;
using Xunit;

namespace Tests
{
    /// <summary>The diagram and OneNote engines, through their scan and replace entry points, on files
    /// made here. MMain's fields are put back afterwards.</summary>
    public class VisioOneNoteEngineTests : MMainState, IDisposable
    {
        /// <summary>
        /// Default namespace declared by every diagram part root written in MakeVsdx.
        /// </summary>
        private const string V = "http://schemas.microsoft.com/office/visio/2012/main";
        /// <summary>
        /// Prefix of the relationship types; MakeVsdx appends document, pages and page to it, one
        /// for each step of the part chain.
        /// </summary>
        private const string Rel = "http://schemas.microsoft.com/visio/2010/relationships/";
        /// <summary>
        /// A new GUID folder for each test instance, so repeated or parallel runs never share
        /// files; Dispose removes it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "visio-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test: empty result
        /// queues, preview off, replacements allowed and link type set to 1.
        /// </summary>
        public VisioOneNoteEngineTests()
        {
            Directory.CreateDirectory(dir);
            MMain.myTSCFindDocuments = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayFindDocuments>();
            MMain.myTSCHyperlinks = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks>();
            MMain.myTSCSearchReplace = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArraySearchReplace>();
            MMain.myTSCAdditionalInfo = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayAdditionalInfo>();
            MMain.ReplacePreview = false;
            MMain.ContinueReplacements = true;
            MMain.intLinkType = 1;
        }

        /// <summary>
        /// MMain is restored before the folder is deleted, so a failing delete cannot leave shared
        /// fields changed; an IOException from a file still held open is ignored so cleanup does
        /// not fail the test.
        /// </summary>
        public void Dispose()
        {
            RestoreMMain();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Creates a part at an absolute package URI with the given content type; disposing the
        /// writer flushes and closes the part stream before the package itself is closed.
        /// </summary>
        private static void Part(Package p, string uri, string contentType, string xml)
        {
            using (var w = new StreamWriter(p.CreatePart(new Uri(uri, UriKind.Relative), contentType).GetStream()))
                w.Write(xml);
        }

        private static string Link(string address, string extra = "") =>
            "<Section N='Hyperlink'><Row N='Row_1'><Cell N='Address' V='" + address + "'/><Cell N='SubAddress' V='Page-2'/>" + (extra == "" ? "" : "<Cell N='ExtraInfo' V='" + extra + "'/>") + "</Row></Section>";

        /// <summary>A diagram package: one page with three top-level shapes and a group whose inner shape has a link.</summary>
        private string MakeVsdx(string name)
        {
            string path = Path.Combine(dir, name);
            using (var p = Package.Open(path, FileMode.Create))
            {
                // The package-level relationship to document.xml is the first link of the chain
                // document, pages list, page.
                Part(p, "/visio/document.xml", "application/vnd.ms-visio.drawing.main+xml", "<VisioDocument xmlns='" + V + "'/>");
                p.CreateRelationship(new Uri("visio/document.xml", UriKind.Relative), TargetMode.Internal, Rel + "document");
                // The Page element's Rel r:id must equal the id of the pages-to-page relationship
                // created below, rId1, which ties Page-1 to page1.xml.
                Part(p, "/visio/pages/pages.xml", "application/vnd.ms-visio.pages+xml", "<Pages xmlns='" + V + "' xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'><Page ID='0' Name='Page-1'><Rel r:id='rId1'/></Page></Pages>");
                p.GetPart(new Uri("/visio/document.xml", UriKind.Relative)).CreateRelationship(new Uri("pages/pages.xml", UriKind.Relative), TargetMode.Internal, Rel + "pages");
                // Shapes 1 and 2 carry links, shape 1 also has display text, shape 3 only text,
                // and shape 5 sits inside group 4; the first test expects scans to report shapes 1
                // and 2 only and the replace to leave shape 5's address as written.
                Part(p, "/visio/pages/page1.xml", "application/vnd.ms-visio.page+xml", "<PageContents xmlns='" + V + "'><Shapes>"
                    + "<Shape ID='1' Type='Shape'>" + Link("http://old.example/a", "q=1") + "<Text><cp IX='0'/>Visit old.example</Text></Shape>"
                    + "<Shape ID='2' Type='Shape'>" + Link(@"\\old.example\share\b.vsdx") + "</Shape>"
                    + "<Shape ID='3' Type='Shape'><Text>old.example office</Text></Shape>"
                    + "<Shape ID='4' Type='Group'><Shapes><Shape ID='5' Type='Shape'>" + Link("http://old.example/inner") + "</Shape></Shapes></Shape>"
                    + "</Shapes></PageContents>");
                // Created with the explicit id rId1 so it matches the Rel element written into
                // pages.xml.
                p.GetPart(new Uri("/visio/pages/pages.xml", UriKind.Relative)).CreateRelationship(new Uri("page1.xml", UriKind.Relative), TargetMode.Internal, Rel + "page", "rId1");
                // Creator and Title contain the search text and Subject does not, so a property
                // replace should change just two of them.
                p.PackageProperties.Creator = "old.example team";
                p.PackageProperties.Title = "old.example plan";
                p.PackageProperties.Subject = "Offices";
            }
            return path;
        }

        /// <summary>
        /// Scans one file, passing its name, size and extension taken from the path; the results go
        /// to MMain's queues.
        /// </summary>
        private void Scan(string path) => new cVisioTotal().OpenDocumentScan(path, Path.GetFileName(path), dir, new FileInfo(path).Length, false, "", "", "me", Path.GetExtension(path));

        private List<string> Links()
        {
            // Each row is flattened to address | title | position so a whole list compares in one
            // assert.
            var links = MMain.myTSCHyperlinks.Select(h => h.Hyperlink + " | " + h.LinkTitle + " | " + h.Position).ToList();
            // A fresh queue, so rows from the next scan are not mixed with these.
            MMain.myTSCHyperlinks = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks>();
            return links;
        }

        [Fact]
        public void Vsdx_ScannedThenMatchingLinksTextsAndPropertiesChangedAndSaved()
        {
            // The upper-case name reaches the engine as the extension .VSDX through
            // Path.GetExtension.
            string path = MakeVsdx("Plan.VSDX");
            Scan(path);
            // Shape 1's address and ExtraInfo join with its text as the title; shape 2's UNC path
            // has an empty title; the grouped shape 5 gives no row.
            Assert.Equal(new[] { "http://old.example/a?q=1 | Visit old.example | Shape.1", @"\\old.example\share\b.vsdx |  | Shape.2" }, Links());
            // The document row counts the same two links.
            Assert.Equal(2, MMain.myTSCFindDocuments.Single().NumberOfHyperlinks);

            // Sets old.example to be replaced by new.example through the helper shared with the
            // text tests.
            TextShortcutEngineTests.Pairs("old.example", "new.example");
            // Enables the five document property switches; only Creator and Title hold the search
            // text.
            MMain.inCreator = MMain.inTitle = MMain.inSubject = MMain.inKeywords = MMain.inDesc = true;
            new cVisioTotal().OpenDocumentReplacement(path, Path.GetFileName(path), dir, new FileInfo(path).Length, false, false, true, false, false, "",
                true, false, false, false, true, false, false, false, false, false, false, false, true, true, false, "", "", false, "me");
            // Rows in queue order: the two parts of shape 1's link, shape 2's file link, shape 3's
            // text, then the two properties; Subject and the grouped shape add none.
            Assert.Equal(new[] { "Hyperlink", "Hyperlink TextToDisplay", "File link", "Shape Text", "Document Creator", "Document Title" }, MMain.myTSCSearchReplace.Select(r => r.Type));
            Assert.Empty(MMain.myTSCAdditionalInfo);

            // A second scan of the saved file reads the rewritten addresses, since Links already
            // cleared the first scan's rows.
            Scan(path);
            Assert.Equal(new[] { "http://new.example/a?q=1 | Visit new.example | Shape.1", @"\\new.example\share\b.vsdx |  | Shape.2" }, Links());
            using (var p = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                // Subject had no match and keeps its value.
                Assert.Equal(new[] { "new.example team", "new.example plan", "Offices" }, new[] { p.PackageProperties.Creator, p.PackageProperties.Title, p.PackageProperties.Subject });
                string page = new StreamReader(p.GetPart(new Uri("/visio/pages/page1.xml", UriKind.Relative)).GetStream()).ReadToEnd();
                Assert.Contains("new.example office", page);
                // The grouped shape's address is left as written, and the SubAddress value Page-2
                // survives the rewrite of the page.
                Assert.Contains("http://old.example/inner", page);
                Assert.Contains("Page-2", page);
            }
        }

        [Fact]
        public void Vdx_LinksScannedAndChanged()
        {
            string path = Path.Combine(dir, "plan.vdx");
            // A single XML file in the older schema: one shape with a Hyperlink Address and the
            // text Go, plus a Title without the search text.
            File.WriteAllText(path, "<VisioDocument xmlns='http://schemas.microsoft.com/visio/2003/core'><DocumentProperties><Title>Plan</Title></DocumentProperties>"
                + "<Pages><Page ID='0'><Shapes><Shape ID='7'><Hyperlink ID='0'><Address>http://old.example/x</Address></Hyperlink><Text>Go</Text></Shape></Shapes></Page></Pages></VisioDocument>");
            TextShortcutEngineTests.Pairs("old.example", "new.example");
            new cVisioTotal().OpenDocumentReplacement(path, "plan.vdx", dir, new FileInfo(path).Length, false, false, true, false, false, "",
                true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, "", "", false, "me");
            Scan(path);
            Assert.Equal(new[] { "http://new.example/x | Go | Shape.7" }, Links());
            // The written file still holds the unchanged Title element.
            Assert.Contains("<Title>Plan</Title>", File.ReadAllText(path));
        }

        [Fact]
        public void Vsdx_PreviewLeavesAReadOnlyFileReadOnly()
        {
            string path = MakeVsdx("plan.vsdx");
            // Read-only file, with changes to read-only files allowed and preview on; the preview
            // should queue rows yet leave the attribute set.
            new FileInfo(path).IsReadOnly = true;
            MMain.ChangeReadOnlyDocuments = MMain.ReplacePreview = true;
            TextShortcutEngineTests.Pairs("old.example", "new.example");
            new cVisioTotal().OpenDocumentReplacement(path, "plan.vsdx", dir, new FileInfo(path).Length, true, false, true, false, false, "",
                true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, "", "", false, "me");

            Assert.NotEmpty(MMain.myTSCSearchReplace);
            Assert.True(new FileInfo(path).IsReadOnly);
            // Cleared so Dispose's recursive delete can remove the file, since that delete catches
            // only IOException.
            new FileInfo(path).IsReadOnly = false;
        }

        [Fact]
        public void OneNote_NotProcessed_StaysReadOnly()
        {
            string path = Path.Combine(dir, "notes.one");
            // Thirteen ASCII bytes, the same count passed below as the file size.
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes("not read here"));
            new FileInfo(path).IsReadOnly = true;
            MMain.ChangeReadOnlyDocuments = true;
            TextShortcutEngineTests.Pairs("old", "new");
            new cOneNoteTotal().OpenDocumentReplacement(path, "notes.one", dir, 13, true, false, true, false, false, "", true, true, false, "", "", false, "me");
            new cOneNoteTotal().OpenDocumentScan(path, "notes.one", dir, 13, true, "", "", "me", ".one");

            // Replace and scan each queue one note, two in all, and neither call clears the
            // read-only flag.
            Assert.Equal(2, MMain.myTSCAdditionalInfo.Count);
            Assert.True(new FileInfo(path).IsReadOnly);
            new FileInfo(path).IsReadOnly = false;
        }

        [Fact]
        public void OneNote_ReportedAsNotProcessed()
        {
            string path = Path.Combine(dir, "My notes.one");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes("not read here"));
            new cOneNoteTotal().OpenDocumentScan(path, "My notes.one", dir, 13, false, "", "", "me", ".one");
            var bad = MMain.myTSCAdditionalInfo.Single();
            // Spaces in the reported document path become non-breaking spaces, so My notes.one is
            // listed with U+00A0 between the words.
            Assert.Equal(path.Replace(" ", "\u00A0"), bad.Document);
            Assert.Contains("OneNote", bad.AdditionalInfo);
            // The file gives no document row and is not left among the active documents.
            Assert.Empty(MMain.myTSCFindDocuments);
            Assert.DoesNotContain(MMain.myTSCActiveDocuments.ToArray(), a => a.Filename == path);
        }
    }
}
