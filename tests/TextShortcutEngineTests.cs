/*
 * Runs the text and Windows shortcut engines against real files in a temporary folder, then reads
 * what they report from MMain's static concurrent queues. The constructor replaces those queues
 * with empty ones for each test. Find and replace pairs go into MMain.C as alternating items. The
 * helper methods call OpenDocumentScan and OpenDocumentReplacement with fixed arguments, so each
 * test only sets the MMain flags it needs. Dispose calls RestoreMMain from the base class and
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Cynotia.ReplaceMagic;
using IWshRuntimeLibrary;
using Microsoft.SharePoint.Client;
using Microsoft.VisualBasic;
using Xunit;

namespace Tests
{
    /// <summary>The text file and shortcut engines, through their scan and replace entry points.
    /// Files live in a temp folder; MMain's fields are put back afterwards.</summary>
    public class TextShortcutEngineTests : MMainState, IDisposable
    {
        /// <summary>
        /// Named with a new GUID, so each test instance gets its own folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "textlnk-" + Guid.NewGuid().ToString("N"));

        public TextShortcutEngineTests()
        {
            Directory.CreateDirectory(dir);
            MMain.myTSCFindDocuments = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayFindDocuments>();
            MMain.myTSCHyperlinks = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks>();
            MMain.myTSCSearchReplace = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArraySearchReplace>();
            MMain.myTSCAdditionalInfo = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayAdditionalInfo>();
            // By default replacement runs write their files; a test turns preview on only where it
            // needs it.
            MMain.ReplacePreview = false;
            MMain.ContinueReplacements = true;
        }

        public void Dispose()
        {
            RestoreMMain();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Builds a new Collection of alternating find and replace strings. For example, ("Old",
        /// "New", "+O", "+N") holds two pairs. It is internal so that other test classes can use
        /// it.
        /// </summary>
        internal static void Pairs(params string[] findReplace)
        {
            MMain.C = new Collection();
            foreach (string s in findReplace)
                MMain.C.Add(s);
        }

        private string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Scans with the temporary folder as the folder and "me" as the user. The final argument
        /// is the extension, dot included, taken from the path.
        /// </summary>
        private void ScanText(string path) => new cTextTotal().OpenDocumentScan(path, Path.GetFileName(path), dir, new FileInfo(path).Length, false, "", "", "me", Path.GetExtension(path));

        private void ReplaceText(string path) => new cTextTotal().OpenDocumentReplacement(path, Path.GetFileName(path), dir, new FileInfo(path).Length, false, false, true, false, false, "", true, false, "", "", false, "me");

        private void ScanLnk(string path)
        {
            // Set before each shortcut scan, because the tests read shortcut fields back from the
            // hyperlinks queue.
            MMain.ShowWindowsShortcutsInHyperlinksTab = true;
            new cLNKTotal().OpenDocumentScan(path, Path.GetFileName(path), dir, new FileInfo(path).Length, false, "", "", "me", ".lnk");
        }

        private void ReplaceLnk(string path) => new cLNKTotal().OpenDocumentReplacement(path, Path.GetFileName(path), dir, new FileInfo(path).Length, false, false, true, false, false, "", true, true, true, true, true, true, false, "", "", false, "me");

        private Dictionary<string, string> LnkRows()
        {
            // Keyed by link title, so two rows with the same title would throw. The queue is then
            // replaced, so the next scan's rows are read on their own.
            var rows = MMain.myTSCHyperlinks.ToDictionary(h => h.LinkTitle, h => h.Hyperlink);
            MMain.myTSCHyperlinks = new System.Collections.Concurrent.ConcurrentQueue<Cynotia.ReplaceMagic.GridArrays.ArrayHyperlinks>();
            return rows;
        }

        [Fact]
        public void Text_ReplacementWithoutAMatch_LeavesAReadOnlyFileReadOnly()
        {
            MMain.ChangeReadOnlyDocuments = true;
            Pairs("absent", "new");
            string txt = Write("notes.txt", "See http://old.example/readme for help.");
            new FileInfo(txt).IsReadOnly = true;
            // Passes true as the fifth argument where the ReplaceText helper passes false.
            new cTextTotal().OpenDocumentReplacement(txt, "notes.txt", dir, new FileInfo(txt).Length, true, false, true, false, false, "", true, false, "", "", false, "me");

            // No pair matched, so the file keeps its read-only flag even with
            // ChangeReadOnlyDocuments on.
            Assert.True(new FileInfo(txt).IsReadOnly);
            // Cleared so that Dispose can delete the folder.
            new FileInfo(txt).IsReadOnly = false;
        }

        [Fact]
        public void TextAndHtml_LinksFoundThenChangedByAReplacementRun()
        {
            string html = Write("page.html", "<html><body><a href=\"http://old.example/a\">First</a> and\r\n<a class=\"x\" href=\"\\\\old.example\\share\\b.docx\"><b>Second</b></a></body></html>");
            string txt = Write("notes.txt", "See http://old.example/readme for help.");
            ScanText(html);
            ScanText(txt);

            var links = MMain.myTSCHyperlinks.ToList();
            // Two links come from the HTML: one from a plain anchor and one from an anchor with
            // another attribute before href. The plain text file's URL is not listed.
            Assert.Equal(new[] { "http://old.example/a", @"\\old.example\share\b.docx" }, links.Select(l => l.Hyperlink));
            Assert.Equal(new[] { "First", "Second" }, links.Select(l => l.LinkTitle));
            // One document row per file, in scan order: 2 links in the page and 0 in the text
            // file.
            Assert.Equal(new[] { 2, 0 }, MMain.myTSCFindDocuments.Select(d => d.NumberOfHyperlinks));
            Assert.Empty(MMain.myTSCAdditionalInfo);

            Pairs("old.example", "new.example");
            ReplaceText(html);
            ReplaceText(txt);
            Assert.Equal("<html><body><a href=\"http://new.example/a\">First</a> and\r\n<a class=\"x\" href=\"\\\\new.example\\share\\b.docx\"><b>Second</b></a></body></html>", System.IO.File.ReadAllText(html));
            Assert.Equal("See http://new.example/readme for help.", System.IO.File.ReadAllText(txt));
            // One custom text change is reported for each of the two files.
            Assert.Equal(2, MMain.myTSCSearchReplace.Count(r => r.Type == "Custom text change" && r.OldValue == "old.example"));

            MMain.ReplacePreview = true;
            Pairs("new.example", "other.example");
            // With preview on, the run leaves the file's text exactly as it was.
            ReplaceText(txt);
            Assert.Equal("See http://new.example/readme for help.", System.IO.File.ReadAllText(txt));
        }

        /// <summary>The shortcut to C:\test\a.txt given as the example in the Shell Link binary
        /// format's specification (its shell item list shortened to the computer and the drive).</summary>
        private static byte[] SpecificationSample()
        {
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            w.Write(0x4C);
            w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
            w.Write(0x0008009B); // HasLinkTargetIDList, HasLinkInfo, HasRelativePath, HasWorkingDir, IsUnicode, EnableTargetMetadata
            w.Write(0x20);
            for (int i = 0; i < 3; i++)
                w.Write(0x01C91515F2EEE9D0L);
            w.Write(0); w.Write(0); w.Write(1); w.Write((short)0); w.Write((short)0); w.Write(0); w.Write(0);
            byte[] computer = { 0x14, 0, 0x1F, 0x50, 0xE0, 0x4F, 0xD0, 0x20, 0xEA, 0x3A, 0x69, 0x10, 0xA2, 0xD8, 0x08, 0x00, 0x2B, 0x30, 0x30, 0x9D };
            var drive = new byte[0x19];
            drive[0] = 0x19; drive[2] = 0x2F;
            Encoding.ASCII.GetBytes(@"C:\").CopyTo(drive, 3);
            // The ID list size counts both items plus the two-byte zero that ends the list.
            w.Write((short)(computer.Length + drive.Length + 2)); w.Write(computer); w.Write(drive); w.Write((short)0);
            // LinkInfo: VolumeID (fixed drive, serial 307A8A81, no label), LocalBasePath, empty CommonPathSuffix.
            w.Write(0x3C); w.Write(0x1C); w.Write(1); w.Write(0x1C); w.Write(0x2D); w.Write(0); w.Write(0x3B);
            w.Write(0x11); w.Write(3); w.Write(0x307A8A81); w.Write(0x10); w.Write((byte)0);
            w.Write(Encoding.ASCII.GetBytes(@"C:\test\a.txt" + "\0")); w.Write((byte)0);
            // The relative path and then the working directory, each written as a character count
            // followed by UTF-16 text.
            foreach (string s in new[] { @".\a.txt", @"C:\test" })
            {
                w.Write((short)s.Length);
                w.Write(Encoding.Unicode.GetBytes(s));
            }
            w.Write(0x60); w.Write(unchecked((int)0xA0000003)); w.Write(0x58); w.Write(0); // TrackerDataBlock
            // A 16-byte, zero-padded machine name in the tracker block; the replace test checks
            // that it is still there after saving.
            var machine = new byte[16];
            Encoding.ASCII.GetBytes("chris-xps").CopyTo(machine, 0);
            w.Write(machine); w.Write(new byte[64]);
            // A zero size ends the run of extra data blocks.
            w.Write(0);
            return m.ToArray();
        }

        [Fact]
        public void ShortcutFromTheSpecification_ScannedThenTargetChangedAndSaved()
        {
            string path = Path.Combine(dir, "a.lnk");
            System.IO.File.WriteAllBytes(path, SpecificationSample());
            ScanLnk(path);
            var rows = LnkRows();
            Assert.Equal(@"C:\test\a.txt", rows["Shortcut Target Path"]);
            Assert.Equal(@"C:\test", rows["Shortcut Working Directory"]);
            // The sample has no arguments, so no argument row is produced.
            Assert.False(rows.ContainsKey("Shortcut Argument"));

            Pairs(@"C:\test", @"\\srv\data");
            ReplaceLnk(path);
            // Only the target path and the working directory contain the find text, so there are
            // exactly two change rows, in that order.
            Assert.Equal(new[] { "LNK Target Path", "LNK Working Directory" }, MMain.myTSCSearchReplace.Select(r => r.Type));
            ScanLnk(path);
            rows = LnkRows();
            Assert.Equal(@"\\srv\data\a.txt", rows["Shortcut Target Path"]);
            Assert.Equal(@"\\srv\data", rows["Shortcut Working Directory"]);
            // The machine name is still in the file after the save, so the tracker block is
            // written back along with the edited fields.
            Assert.Contains("chris-xps", Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(path)));
            // No additional-info row, so the save reported nothing.
            Assert.Empty(MMain.myTSCAdditionalInfo);
        }

        [Fact]
        public void ShortcutFields_ChangedOnlyOutsidePreview()
        {
            string path = Path.Combine(dir, "tool.lnk");
            // Created through the Windows Script Host, with every field that the scan reports
            // filled in.
            var link = (IWshShortcut)new WshShell().CreateShortcut(path);
            link.TargetPath = @"C:\Old\tool.exe";
            link.Arguments = @"/in C:\Old\in.txt";
            link.Description = "Old tool";
            link.WorkingDirectory = @"C:\Old";
            link.IconLocation = @"C:\Old\tool.ico,2";
            link.Hotkey = "Ctrl+Alt+O";
            link.Save();
            byte[] before = System.IO.File.ReadAllBytes(path);

            // The first pair changes each "Old"; the second changes the hotkey text.
            Pairs("Old", "New", "+O", "+N");
            MMain.ReplacePreview = true;
            ReplaceLnk(path);
            // Preview reports all six fields it would change but leaves the file identical byte
            // for byte.
            Assert.Equal(6, MMain.myTSCSearchReplace.Count);
            Assert.Equal(before, System.IO.File.ReadAllBytes(path));

            MMain.ReplacePreview = false;
            ReplaceLnk(path);
            ScanLnk(path);
            var rows = LnkRows();
            Assert.Equal(@"C:\New\tool.exe", rows["Shortcut Target Path"]);
            Assert.Equal(@"/in C:\New\in.txt", rows["Shortcut Argument"]);
            Assert.Equal("New tool", rows["Shortcut Description"]);
            Assert.Equal(@"C:\New", rows["Shortcut Working Directory"]);
            Assert.Equal(@"C:\New\tool.ico,2", rows["Shortcut Icon Location"]);
            // The hotkey reads back with Alt before Ctrl.
            Assert.Equal("Alt+Ctrl+N", rows["Shortcut Hotkey"]);
        }

        [Fact]
        public void SharePointText_CheckedOutByAnotherUser_KeepsItsApproval()
        {
            string root = Path.Combine(dir, "sp"), library = Path.Combine(root, "intranet", "sites", "team", "Shared Documents");
            Directory.CreateDirectory(library);
            System.IO.File.WriteAllText(Path.Combine(library, "notes.txt"), "old text");
            // Per-file settings are written as tab-separated lines, where "*" applies to the whole
            // library. Here moderation is on and the file is checked out to a user other than the
            // one replacing.
            System.IO.File.WriteAllLines(Path.Combine(library, ".library"), new[] { "*\tEnableModeration\ttrue", "notes.txt\tCheckedOutBy\tcarol" });
            // Points the SharePoint client at the local folder; it is cleared in finally so other
            // tests do not pick it up.
            Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", root);
            try
            {
                const string site = "http://intranet/sites/team";
                MMain.mainCtx = new ClientContext(site);
                MMain.SPReplaceMagicCheckOut = true;
                Pairs("old", "new");
                var row = new SharePointTests.Row { EnableModeration = true, fileref = "/sites/team/Shared Documents/notes.txt", CheckedOutUserID = "carol" };
                // Replacing as a different user from the one holding the checkout returns false.
                Assert.False(new cTextTotal().OpenDocumentReplacementSharePoint(site + "/Shared Documents/notes.txt", "notes.txt", site + "/Shared Documents", 8, false, false, true, false, false, "",
                    true, false, "", "", false, "bob", row.fileref, row));

                var ctx = new ClientContext(site);
                ListItem item = ctx.Web.GetFileByServerRelativePath(ResourcePath.FromDecodedUrl(row.fileref)).ListItemAllFields;
                ctx.Load(item);
                ctx.ExecuteQuery();
                // The moderation status still reads 0, the file text is unchanged, and the only
                // additional-info row names the checkout.
                Assert.Equal(0, item["_ModerationStatus"]);
                Assert.Equal("old text", System.IO.File.ReadAllText(Path.Combine(library, "notes.txt")));
                Assert.Equal("Document checked-out by carol and cannot be changed!", MMain.myTSCAdditionalInfo.Single().AdditionalInfo);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", null);
            }
        }
    }
}
