/*
 * Drives the program's own SharePoint code through a ClientContext served from a temporary folder
 * that the SHAREPOINT_FOLDER variable points to. A ".library" file in that folder holds
 * tab-separated lines of path, property and value, where "*" stands for the whole library. The
 * constructor saves MMain's static fields, sets up fresh queues, the library and a context for
 * user bob, and Dispose puts everything back and deletes the folders. The tests cover the
 * connection and browser forms, scanning a Word document for hyperlinks, and replacing a link
 * under several check-out, versioning and approval settings, read back through a separate context.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Cynotia.ReplaceMagic;
using Cynotia.ReplaceMagic.GridArrays;
using Microsoft.SharePoint.Client;
using Microsoft.VisualBasic;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>SharePoint through the program's own code against a site folder the test makes:
    /// http://intranet/sites/team is SHAREPOINT_FOLDER/intranet/sites/team. MMain's fields are put back.</summary>
    public class SharePointTests : IDisposable
    {
        /// <summary>
        /// Maps each writable static field of MMain to its value at construction, so Dispose can
        /// undo whatever a test or the program changed.
        /// </summary>
        private readonly Dictionary<FieldInfo, object> saved = new Dictionary<FieldInfo, object>();
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own uniquely named
        /// folders.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "sp-" + Guid.NewGuid().ToString("N"));
        private readonly string library;
        /// <summary>
        /// Used only by tests that call MMain.Initialize; the other tests never create it, and
        /// Dispose copes with that.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "spdata-" + Guid.NewGuid().ToString("N"));
        private const string Site = "http://intranet/sites/team";

        /// <summary>The row the main window makes for a document, here with versioning on.</summary>
        public class Row : frmMain.SharePointDocument
        {
            public Row()
            {
                // Versioning is on in the row, matching the "*\tEnableVersioning\ttrue" line the
                // constructor writes into the library state.
                EnableVersioning = true;
                Level = 1;
                SiteURL = Site;
                // An empty user means nobody has the document checked out; one test sets "carol"
                // to match a CheckedOutBy line in the library state.
                CheckedOutUserID = "";
            }
        }

        public SharePointTests()
        {
            // Read-only and constant fields are skipped because SetValue cannot write them back.
            foreach (var f in typeof(MMain).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where(f => !f.IsInitOnly && !f.IsLiteral))
                saved[f] = f.GetValue(null);
            // Fresh queues and a fresh collection so results from earlier tests cannot make the
            // Single and Empty checks fail.
            MMain.myTSCSearchReplace = new ConcurrentQueue<ArraySearchReplace>();
            MMain.myTSCHyperlinks = new ConcurrentQueue<ArrayHyperlinks>();
            MMain.myTSCAdditionalInfo = new ConcurrentQueue<ArrayAdditionalInfo>();
            MMain.C = new Collection();
            // Site path "/sites/team" on host "intranet" becomes nested folders under root, with
            // the library "Shared Documents" inside.
            library = Path.Combine(root, "intranet", "sites", "team", "Shared Documents");
            Directory.CreateDirectory(Path.Combine(library, "Plans"));
            // The first line turns versioning on for the whole library; the second records alice
            // as the editor of the document the tests make.
            System.IO.File.WriteAllLines(Path.Combine(library, ".library"), new[] { "*\tEnableVersioning\ttrue", "Plans/Plan #2.docx\tEditor\talice" });
            // Must be set before any ClientContext below is used, since that context reads the
            // folder from this variable.
            Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", root);
            // Gives the program a context with bob's credentials; tests that go through the
            // connection form clear it first.
            MMain.mainCtx = new ClientContext(Site) { Credentials = new NetworkCredential("bob", "pw") };
        }

        public void Dispose()
        {
            // Fields are restored before the folders are removed.
            foreach (var kv in saved)
                kv.Key.SetValue(null, kv.Value);
            Environment.SetEnvironmentVariable("SHAREPOINT_FOLDER", null);
            // Releases pooled SQLite connections so that database files opened under the data
            // folder can be deleted below.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            // DirectoryNotFoundException derives from IOException, so a data folder that a test
            // never created is skipped; a folder still locked is left behind.
            foreach (string folder in new[] { root, data })
                try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>A Word document holding one hyperlink field to link.</summary>
        private string MakeDocument(string link)
        {
            string path = Path.Combine(library, "Plans", "Plan #2.docx");
            // Create mode fails if the file already exists, so each test can make the document
            // only once.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                void Add(string name, string xml)
                {
                    using (var w = new StreamWriter(zip.CreateEntry(name).Open()))
                        w.Write(xml);
                }
                Add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                Add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                // The link is put into the field instruction without escaping, so it must hold no
                // quote or other characters that would break the XML.
                Add("word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p><w:fldSimple w:instr=\" HYPERLINK &quot;" + link + "&quot; \"><w:r><w:t>plan</w:t></w:r></w:fldSimple></w:p></w:body></w:document>");
            }
            // A fixed timestamp gives the tests a known modified time to compare with after the
            // upload.
            System.IO.File.SetLastWriteTime(path, new DateTime(2021, 5, 4, 3, 2, 1));
            return path;
        }

        /// <summary>The document, more lines of the library's state, and the pair old-server/new-server.</summary>
        private string Prepare(string libraryLines)
        {
            // The old address is the one the pair added below replaces.
            string path = MakeDocument("http://old-server/budget.xlsx");
            // The constructor wrote its lines with WriteAllLines, which ends each with a newline,
            // so appended lines start on a line of their own; callers end theirs with "\n".
            System.IO.File.AppendAllText(Path.Combine(library, ".library"), libraryLines);
            // Search text goes in first and its replacement second.
            MMain.C.Add("old-server");
            MMain.C.Add("new-server");
            return path;
        }

        private static string DocumentXml(string path)
        {
            using (var zip = ZipFile.OpenRead(path))
            using (var r = new StreamReader(zip.GetEntry("word/document.xml").Open()))
                return r.ReadToEnd();
        }

        /// <summary>
        /// All replacement options are passed by position; the URLs, file name and folder are built
        /// from Site, the user is bob, and the row's fileref and the row itself carry the
        /// document's state. The returned bool reports whether the replacement went through.
        /// </summary>
        private static bool Replace(Row row) => new cWordTotal().OpenDocumentReplacementSharePoint(
            Site + "/Shared Documents/Plans/Plan #2.docx", "Plan #2.docx", Site + "/Shared Documents/Plans", 100, false, false, true, false, false, "",
            true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, "", "", false, "bob",
            row.fileref, row);

        private ListItem Item()
        {
            // A separate context without credentials reads the item, so the check does not go
            // through MMain.mainCtx.
            var ctx = new ClientContext(Site);
            var item = ctx.Web.GetFileByServerRelativePath(ResourcePath.FromDecodedUrl("/sites/team/Shared Documents/Plans/Plan #2.docx")).ListItemAllFields;
            ctx.Load(item);
            ctx.ExecuteQuery();
            return item;
        }

        /// <summary>Fills the connection screen as a user would and presses Connect.</summary>
        private static void Connect(FrmAddSharePointSite form, string url)
        {
            form.txtURL.Text = url;
            // Index 0 is the mode with user name and password; the other tests use 2 for anonymous
            // and 4 for claims.
            form.drpAuthenticationMode.SelectedIndex = 0;
            form.txtUsername.Text = "bob";
            form.txtPassword.Text = "pw";
            form.btnConnect.PerformClick();
        }

        [Fact]
        public void Connect_WrongAddressFailsAndASiteIsKeptInTheHistory()
        {
            Directory.CreateDirectory(data);
            // Points the program's local data at the test's own folder before Initialize runs.
            MMain.LocalFolderOverride = data;
            MMain.Initialize();
            MMain.SuppressWarnings = true;
            // Cleared so that the test can see whether the form sets a context at all.
            MMain.mainCtx = null;
            MMain.sPointCollection = new Collection();
            using (var form = new FrmAddSharePointSite())
            {
                form.Show();
                Connect(form, "http://intranet/sites/nothing");
                Assert.Equal("No connection, please check logon data!", form.lblLastConnection.Text);
                // A failed connection leaves no context behind.
                Assert.Null(MMain.mainCtx);

                Connect(form, Site);
                Assert.Equal("SharePoint connection works...", form.lblLastConnection.Text);
                // On success the form hides itself.
                Assert.False(form.Visible);
            }
            Assert.Equal(Site, MMain.mainCtx.Url);
            // The Visual Basic Collection counts from 1, so item 1 is the first saved site.
            Assert.Equal(Site, ((SharePointCollection)MMain.sPointCollection[1]).URL);
            using (var again = new FrmAddSharePointSite())
            {
                again.Show();
                // The second form reads the saved history, which holds only the site from the
                // successful connect.
                Assert.Equal(Site, Assert.Single(again.ddConnectionHistory.Items).Text);
                again.ddConnectionHistory.SelectedIndex = 0;
                // Choosing the history entry fills in the address, the user name and the mode
                // index 0.
                Assert.Equal(Site + "|bob|0", again.txtURL.Text + "|" + again.txtUsername.Text + "|" + again.drpAuthenticationMode.SelectedIndex);
                again.btnTestConnection.PerformClick();
                Assert.Equal("SharePoint connection works...", again.lblLastConnection.Text);
            }
        }

        [Fact]
        public void Connect_TestsAgainAnAddressChangedAfterTheTest()
        {
            Directory.CreateDirectory(data);
            MMain.LocalFolderOverride = data;
            MMain.Initialize();
            MMain.SuppressWarnings = true;
            MMain.mainCtx = null;
            MMain.sPointCollection = new Collection();
            using (var form = new FrmAddSharePointSite())
            {
                form.Show();
                form.txtURL.Text = Site;
                form.drpAuthenticationMode.SelectedIndex = 0;
                form.txtUsername.Text = "bob";
                form.txtPassword.Text = "pw";
                // The address passes the test connection before it is changed.
                form.btnTestConnection.PerformClick();
                Assert.Equal("SharePoint connection works...", form.lblLastConnection.Text);
                form.txtURL.Text = "http://intranet/sites/nothing";
                // Connect must test the changed address again instead of relying on the earlier
                // passed test, so it fails.
                form.btnConnect.PerformClick();
                Assert.Equal("No connection, please check logon data!", form.lblLastConnection.Text);
                // After a failed connect the form stays open and no site is saved.
                Assert.True(form.Visible);
            }
            Assert.Equal(0, MMain.sPointCollection.Count);
        }

        [Fact]
        public void Connect_AnonymousModeConnectsWithoutAProfile()
        {
            Directory.CreateDirectory(data);
            MMain.LocalFolderOverride = data;
            MMain.Initialize();
            MMain.SuppressWarnings = true;
            MMain.mainCtx = null;
            MMain.sPointCollection = new Collection();
            using (var form = new FrmAddSharePointSite())
            {
                form.Show();
                form.txtURL.Text = Site;
                // Index 2 is anonymous, so no user name or password is filled in.
                form.drpAuthenticationMode.SelectedIndex = 2;
                form.btnConnect.PerformClick();
                Assert.Equal("SharePoint connection works...", form.lblLastConnection.Text);
            }
            // The context the form made uses anonymous authentication.
            Assert.Equal(ClientAuthenticationMode.Anonymous, MMain.mainCtx.AuthenticationMode);
        }

        [Fact]
        public void Connect_ClaimsModeAsksForTheDomainAndSignsInAsThatUser()
        {
            Directory.CreateDirectory(data);
            MMain.LocalFolderOverride = data;
            MMain.Initialize();
            MMain.SuppressWarnings = true;
            MMain.mainCtx = null;
            // A WinForms timer fills in the claims dialog, since that dialog opens while
            // SelectedIndex is being set and the test code cannot reach it until then.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Ticks that come before the dialog exists do nothing; the timer stops once it has
                // found the dialog.
                var claims = Application.OpenForms.OfType<FrmSetClaims>().FirstOrDefault();
                if (claims == null)
                    return;
                timer.Stop();
                claims.txtDomain.Text = "CORP";
                claims.txtSTS.Text = "sts.corp";
                claims.txtIDPLD.Text = "urn:sp";
                claims.btnOK.PerformClick();
            };
            using (var form = new FrmAddSharePointSite())
            {
                form.Show();
                form.txtURL.Text = Site;
                form.txtUsername.Text = "bob";
                timer.Start();
                // Choosing index 4 opens the claims dialog; the assertion right after expects the
                // tick to have filled it in and pressed OK by then.
                form.drpAuthenticationMode.SelectedIndex = 4;
                // The three values from the dialog are stored on MMain.
                Assert.Equal("CORP|sts.corp|urn:sp", MMain.claimsDomain + "|" + MMain.claimsSTS + "|" + MMain.claimsIDPLD);
                form.txtPassword.Text = "pw";
                form.btnConnect.PerformClick();
                Assert.Equal("SharePoint connection works...", form.lblLastConnection.Text);
            }
            timer.Dispose();
            // The domain from the dialog ends up in the credentials of the context the form made.
            Assert.Equal("CORP", ((NetworkCredential)MMain.mainCtx.Credentials).Domain);
        }

        [Fact]
        public void Browse_LibrariesAndFoldersAndPickOne()
        {
            // A sibling folder "hr" next to the library makes a subsite with its own folder
            // "Policies"; the ".web" file beside it holds its title.
            Directory.CreateDirectory(Path.Combine(library, "..", "hr", "Policies"));
            System.IO.File.WriteAllText(Path.Combine(library, "..", "hr", ".web"), "Human resources");
            MMain.spData = new SharePointCollection { URL = Site };
            MMain.sPointCollection = new Collection();
            // The saved site entry carries mode "0", the user-name-and-password mode.
            MMain.sPointCollection.Add(new SharePointCollection(Site, "bob", "pw", "0", "", "", ""));
            MMain.sSelectedSharePointNodes = new Collection();
            using (var form = new FrmSharePointBrowser())
            {
                form.Show();
                // LoadAddedSite is private, so it is found by its ClientContext parameter and
                // called through reflection with the context the constructor made.
                typeof(FrmSharePointBrowser).GetMethod("LoadAddedSite", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(ClientContext) }, null)
                    .Invoke(form, new object[] { MMain.mainCtx });
                RadTreeNode site = form.rtvSharePoint.Nodes.Cast<RadTreeNode>().Single();
                // The site node lists the subsite first and then the library, each marked by its
                // tooltip.
                Assert.Equal(new[] { "hr|Site", "Shared Documents|Document Library" }, site.Nodes.Cast<RadTreeNode>().Select(n => n.Text + "|" + n.ToolTipText));

                RadTreeNode lib = site.Nodes.Cast<RadTreeNode>().Last();
                form.rtvSharePoint.SelectedNode = lib;
                // A double-click is raised through the TreeView's protected handler, which loads
                // the library's folders under the node.
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form.rtvSharePoint, new object[] { new TreeNodeMouseClickEventArgs(lib, MouseButtons.Left, 2, 0, 0) });
                RadTreeNode folder = Assert.Single(lib.Nodes.Cast<RadTreeNode>());
                // The folder node's Tag holds its server-relative path.
                Assert.Equal("/sites/team/Shared Documents/Plans", folder.Tag);

                form.rtvSharePoint.SelectedNode = folder;
                // The folder is moved into the selection list, and OK stores it in
                // MMain.sSelectedSharePointNodes.
                form.btnMoveRight.PerformClick();
                form.btnOK.PerformClick();
            }
            var picked = (SelectedSharePointNodes)MMain.sSelectedSharePointNodes[1];
            // The stored node keeps the folder's full URL, its server-relative path and the site's
            // URL.
            Assert.Equal(Site + "/Shared Documents/Plans|/sites/team/Shared Documents/Plans|" + Site, picked.SelectedNodeURL + "|" + picked.NodeTag + "|" + picked.WebURL);
        }

        [Fact]
        public void Browse_InClaimsModeASubsiteShowsItsOwnLibraries()
        {
            Directory.CreateDirectory(Path.Combine(library, "..", "hr", "Records"));
            System.IO.File.WriteAllText(Path.Combine(library, "..", "hr", ".web"), "Human resources");
            MMain.spData = new SharePointCollection { URL = Site };
            MMain.sPointCollection = new Collection();
            // Mode "4" in the saved site entry makes the browser work in claims mode.
            MMain.sPointCollection.Add(new SharePointCollection(Site, "bob", "pw", "4", "", "", ""));
            using (var form = new FrmSharePointBrowser())
            {
                form.Show();
                typeof(FrmSharePointBrowser).GetMethod("LoadAddedSite", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(ClientContext) }, null)
                    .Invoke(form, new object[] { MMain.mainCtx });
                RadTreeNode hr = form.rtvSharePoint.Nodes.Cast<RadTreeNode>().Single().Nodes.Cast<RadTreeNode>().First();
                form.rtvSharePoint.SelectedNode = hr;
                // Double-clicking the subsite must list the libraries of that subsite, here only
                // "Records".
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form.rtvSharePoint, new object[] { new TreeNodeMouseClickEventArgs(hr, MouseButtons.Left, 2, 0, 0) });
                Assert.Equal(new[] { "Records|Document Library" }, hr.Nodes.Cast<RadTreeNode>().Select(n => n.Text + "|" + n.ToolTipText));
            }
        }

        [Fact]
        public void Browser_ShowsItsButtonRowWholeInsideTheScreen()
        {
            using (var form = new FrmSharePointBrowser())
            {
                form.Show();
                // Lets pending layout messages run so the button positions are final before they
                // are measured.
                Application.DoEvents();
                foreach (Control button in new Control[] { form.btnAddString, form.btnClearList, form.btnOK, form.btnCancel })
                    Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))), button.Name);
            }
        }

        [Fact]
        public void Scan_DownloadsTheDocumentAndListsItsLinks()
        {
            MakeDocument("http://old-server/budget.xlsx");

            // The last two arguments are the file extension and the document's server-relative
            // path.
            new cWordTotal().OpenDocumentScanSharePoint(Site + "/Shared Documents/Plans/Plan #2.docx", "Plan #2.docx", Site + "/Shared Documents/Plans",
                100, false, "", "", "bob", ".docx", "/sites/team/Shared Documents/Plans/Plan #2.docx");

            // The one hyperlink in the document is queued; nothing goes into the additional-info
            // queue, which holds reports about a document.
            Assert.Equal("http://old-server/budget.xlsx", Assert.Single(MMain.myTSCHyperlinks).Hyperlink);
            Assert.Empty(MMain.myTSCAdditionalInfo);
        }

        [Fact]
        public void Replace_ChecksOutUploadsAndChecksInAMajorVersionKeepingTheEditor()
        {
            string path = Prepare("");
            // Check-out, versioning with type 0, and keeping the last modified date are turned on
            // for this run.
            MMain.SPReplaceMagicCheckOut = true;
            MMain.SPRequireVersioning = true;
            MMain.SPVersioningType = 0;
            MMain.SPLastModifiedDate = true;
            var modified = System.IO.File.GetLastWriteTime(path);
            // The row's editor and modified time are the values the document had before, which the
            // replacement is expected to keep.
            var row = new Row { fileref = "/sites/team/Shared Documents/Plans/Plan #2.docx", Editor = new FieldUserValue { LookupValue = "alice" }, Last_X0020_Modified = modified };

            Assert.True(Replace(row));

            Assert.Contains("new-server", DocumentXml(path));
            Assert.Empty(MMain.myTSCAdditionalInfo);
            Assert.Single(MMain.myTSCSearchReplace);
            var item = Item();
            // A major check-in moves the version to "2.0".
            Assert.Equal("2.0", item["_UIVersionString"]);
            // No check-out user is left, so the document was checked in again.
            Assert.Null(item["CheckoutUser"]);
            // The editor stays alice although bob made the change.
            Assert.Equal("alice", ((FieldUserValue)item["Editor"]).LookupValue);
            Assert.Equal(modified, item["Modified"]);
            // The library keeps a copy of each version in a ".versions" folder under the
            // document's path.
            Assert.True(System.IO.File.Exists(Path.Combine(library, ".versions", "Plans", "Plan #2.docx", "2.0")));
        }

        [Fact]
        public void Replace_LeavesADocumentCheckedOutByAnotherUser()
        {
            // The library state marks the document as checked out by carol, and the row below says
            // the same.
            string path = Prepare("Plans/Plan #2.docx\tCheckedOutBy\tcarol\n");
            MMain.SPReplaceMagicCheckOut = true;

            // The replacement is refused and returns false.
            Assert.False(Replace(new Row { fileref = "/sites/team/Shared Documents/Plans/Plan #2.docx", CheckedOutUserID = "carol" }));

            // The reason is reported once in the additional-info queue, and the document still
            // holds the old address.
            Assert.Equal("Document checked-out by carol and cannot be changed!", Assert.Single(MMain.myTSCAdditionalInfo).AdditionalInfo);
            Assert.Contains("old-server", DocumentXml(path));
            // carol's check-out is left in place.
            Assert.Equal("carol", ((FieldUserValue)Item()["CheckoutUser"]).LookupValue);
        }

        [Fact]
        public void Replace_InAnApprovalLibraryChecksInAMinorVersionAndKeepsItApproved()
        {
            // Minor versions and content approval are turned on for the whole library.
            string path = Prepare("*\tEnableMinorVersions\ttrue\n*\tEnableModeration\ttrue\n");
            MMain.SPReplaceMagicCheckOut = true;
            MMain.SPRequireVersioning = true;
            // Versioning type 1 checks in a minor version.
            MMain.SPVersioningType = 1;
            MMain.SPKeepContentApproval = true;

            Assert.True(Replace(new Row { fileref = "/sites/team/Shared Documents/Plans/Plan #2.docx", EnableMinorVersions = true, EnableModeration = true }));

            Assert.Empty(MMain.myTSCAdditionalInfo);
            var item = Item();
            // The minor check-in gives "1.1", and moderation status 0 is what the test calls kept
            // approved.
            Assert.Equal("1.1|0", item["_UIVersionString"] + "|" + item["_ModerationStatus"]);
            Assert.Equal("ReplaceMagic replacement process - ContentApproval set", item["_ModerationComments"]);
            Assert.Contains("new-server", DocumentXml(path));
        }

        [Fact]
        public void Replace_WithoutCheckOutInALibraryThatRequiresItIsReported()
        {
            // The library requires check-out, but this run leaves the program's check-out setting
            // at its value when the test began.
            string path = Prepare("*\tForceCheckout\ttrue\n");

            // The returned bool is not checked here; the queued report and the unchanged file are
            // what count.
            Replace(new Row { fileref = "/sites/team/Shared Documents/Plans/Plan #2.docx" });

            // The failed upload is reported, and the document keeps the old address.
            Assert.StartsWith("Most likely Document Library requires check-out", Assert.Single(MMain.myTSCAdditionalInfo).AdditionalInfo);
            Assert.Contains("old-server", DocumentXml(path));
        }

        [Fact]
        public void MainWindow_ScansAndReplacesInAChosenLibrary()
        {
            Directory.CreateDirectory(data);
            MMain.LocalFolderOverride = data;
            MMain.Initialize();
            MMain.SuppressWarnings = true;
            // Both summary windows are turned off for this run.
            MMain.ShowScanningSummary = MMain.ShowReplacementSummary = false;
            // The context is set again after Initialize, so scanning and replacing use bob's
            // credentials on the site.
            MMain.mainCtx = new ClientContext(Site) { Credentials = new NetworkCredential("bob", "pw") };
            // The selected node is the whole "Shared Documents" library, so scanning walks into
            // the "Plans" folder.
            MMain.sSelectedSharePointNodes = new Collection { new SelectedSharePointNodes(Site + "/Shared Documents", Site, Site, "Shared Documents", "", "/sites/team", false, false, true, false) };
            string path = MakeDocument("http://old-server/budget.xlsx");
            System.IO.File.WriteAllText(Path.Combine(library, "Plans", "plan.pdf"), "%PDF-1.4 http://old-server/budget.xlsx");
            using (var main = new frmMain { FileTypes = ".docx,.pdf" })
            {
                main.ScanDocuments();
                // Only the Word document is expected among the documents found.
                Assert.Equal(Site + "/Shared Documents/Plans/Plan #2.docx", Assert.Single(MMain.myTSCFindDocuments).SharePointURL);
                Assert.Equal("http://old-server/budget.xlsx", Assert.Single(MMain.myTSCHyperlinks).Hyperlink);

                var options = new FrmSearchMore();
                // The options form's list and check box are private, so they are reached through
                // reflection and filled as a user would.
                var list = (ListView)typeof(FrmSearchMore).GetField("_lstSearchMore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(options);
                list.Items.Add(new ListViewItem(new[] { "old-server", "new-server" }));
                ((RadCheckBox)typeof(FrmSearchMore).GetField("_chkHyperlinks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(options)).Checked = true;
                // The private OK handler takes the options from the form before ReplaceDocuments
                // uses them.
                typeof(FrmSearchMore).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(options, new object[] { null, EventArgs.Empty });
                // The replacement runs with the options just set, for the documents the scan
                // found.
                main.ReplaceDocuments(options);
            }
            Assert.Single(MMain.myTSCSearchReplace);
            Assert.Contains("new-server", DocumentXml(path));
        }
    }
}
