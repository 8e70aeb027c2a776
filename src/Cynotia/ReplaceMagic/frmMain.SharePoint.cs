/*
 * Walks the SharePoint nodes chosen in the browser dialog through the client object model, gathers
 * each library's documents with their list settings and item fields into SharePointDocument
 * records, and runs them through the SharePoint entry points of the engines on the same worker
 * pool as local files. Collection happens only while no local folder or document is chosen and a
 * main context exists. Each web is opened with a new ClientContext that copies the sign-in of
 * MMain.mainCtx. A document's absolute URL serves as its key for removing duplicates, for the work
 * queue and for the bad-files list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint.Client;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// The part of the main window that walks the SharePoint locations chosen in FrmSharePointBrowser
    /// (MMain.sSelectedSharePointNodes) and hands each document to the SharePoint variant of its engine.
    /// A SharePoint choice replaces the chosen folders and documents; choosing those afterwards leaves
    /// SharePoint out of the next run.
    /// </summary>
    public partial class frmMain
    {
        /// <summary>A document of a SharePoint library with its library's settings and its item's fields,
        /// as the engines read them by name.</summary>
        public class SharePointDocument
        {
            /// <summary>
            /// Absolute URL: the web URL's scheme, host and port followed by the server-relative
            /// path; the key that makes each document unique.
            /// </summary>
            public string Url { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// The URL up to, but not including, its last slash.
            /// </summary>
            public string Folder { get; set; }
            public string Extension { get; set; }
            public long Size { get; set; }
            /// <summary>
            /// The four Enable values are copied from the library the document was found in.
            /// </summary>
            public bool EnableVersioning { get; set; }
            public bool EnableModeration { get; set; }
            public bool EnableMinorVersions { get; set; }
            public bool EnableAttachments { get; set; }
            public DateTime created { get; set; }
            /// <summary>
            /// Filled from the item field Last_x0020_Modified; its text is passed to the engines as
            /// both modified and accessed date.
            /// </summary>
            public DateTime Last_X0020_Modified { get; set; }
            public DateTime SMLastModifiedDate { get; set; }
            public FieldUserValue Author { get; set; }
            public FieldUserValue Editor { get; set; }
            /// <summary>
            /// From the item's _Level field through Convert.ToInt32, so a missing value gives 0.
            /// </summary>
            public int Level { get; set; }
            public string SiteURL { get; set; }
            /// <summary>
            /// The server-relative URL, passed to the engines beside the absolute one.
            /// </summary>
            public string fileref { get; set; }
            /// <summary>
            /// Convert.ToString turns a missing value into an empty string.
            /// </summary>
            public string CheckedOutUserID { get; set; }
        }

        private void ChooseSharePoint()
        {
            // The browser form is created once and kept, so its choices stay between openings.
            if (spBrowser == null)
                spBrowser = new FrmSharePointBrowser();
            // The browser's OK clears SearchDone.
            MMain.SearchDone = true;
            spBrowser.ShowDialog(this);
            // SearchDone still true means the dialog closed without OK and nothing changes. After
            // OK the local folders and documents are dropped, which lets
            // CollectSharePointDocuments work, and the subfolder choice comes from
            // MMain.frmScanFoldersSubfolders.
            if (!MMain.SearchDone)
            {
                ScanLocations.Clear();
                ScanSubfolders = MMain.frmScanFoldersSubfolders;
            }
        }

        /// <summary>A context on a web signed in as MMain.mainCtx is.</summary>
        private static ClientContext WebContext(string url) => new ClientContext(url)
        {
            Credentials = MMain.mainCtx.Credentials,
            AuthenticationMode = MMain.mainCtx.AuthenticationMode,
            FormsAuthenticationLoginInfo = MMain.mainCtx.FormsAuthenticationLoginInfo
        };

        /// <summary>
        /// The documents of the chosen SharePoint nodes (none while folders or documents are chosen), by
        /// the file types, the modification date and the exclude strings. A node that can't be read is
        /// listed in AdditionalInfo.
        /// </summary>
        internal List<SharePointDocument> CollectSharePointDocuments()
        {
            var found = new List<SharePointDocument>();
            // Returns empty while any local location is chosen or no main context exists;
            // WebContext needs mainCtx to copy its sign-in.
            if (ScanLocations.Count > 0 || MMain.mainCtx == null)
                return found;
            // The same type, exclude and date rules as CollectDocuments, here tested against
            // SharePoint names and TimeLastModified.
            var types = FileTypes.Split(',').Select(t => t.Trim().TrimStart('*').ToLowerInvariant()).Where(t => t.Length > 0).ToList();
            var excludes = MMain.EF.Cast<object>().Select(o => o.ToString().ToLowerInvariant()).Where(s => s.Length > 0).ToList();
            bool Excluded(string name, int kind) => (MMain.ExcludeFilesFolders == kind || MMain.ExcludeFilesFolders == 2) && excludes.Any(x => name.ToLowerInvariant().Contains(x));
            DateTime? modifiedSince = DateTime.TryParse(lblModificationDate.Text, out DateTime date) ? date : (DateTime?)null;
            foreach (SelectedSharePointNodes node in MMain.sSelectedSharePointNodes)
            {
                // Any failure in a node, whether opening the web, a query or an item field cast,
                // ends that node's walk and lists the node as a bad file; documents found before
                // the failure stay in the result and the next node is still read.
                try
                {
                    var ctx = WebContext(node.WebURL);
                    void Walk(List list, Folder folder)
                    {
                        // One round trip loads the folder's files and subfolders together; the
                        // Where and foreach below need both collections loaded.
                        ctx.Load(folder.Files);
                        ctx.Load(folder.Folders);
                        ctx.ExecuteQuery();
                        foreach (var file in folder.Files.Where(f => !Excluded(f.Name, 0)))
                        {
                            string ext = System.IO.Path.GetExtension(file.Name).ToLowerInvariant();
                            string engine = EngineFor(ext);
                            // Shortcuts are never taken from SharePoint; files without an engine,
                            // outside the type list or older than the chosen date are skipped
                            // before their item is loaded.
                            if (engine == null || (types.Count > 0 && !types.Contains(ext)) || engine == "LNK" || (modifiedSince != null && file.TimeLastModified < modifiedSince.Value))
                                continue;
                            // Each kept file costs one more round trip to load its list item
                            // fields.
                            var item = file.ListItemAllFields;
                            ctx.Load(item);
                            ctx.ExecuteQuery();
                            // GetLeftPart(Authority) keeps only scheme, host and port of the web's
                            // URL; ServerRelativeUrl already starts with the web's path, so the
                            // join gives the file's absolute URL without repeating that path.
                            string url = new Uri(ctx.Url).GetLeftPart(UriPartial.Authority) + file.ServerRelativeUrl;
                            // The direct casts need Created, Last_x0020_Modified,
                            // SMLastModifiedDate, Author and Editor present with those types; an
                            // item lacking one throws and ends its node's walk.
                            found.Add(new SharePointDocument
                            {
                                Url = url, Name = file.Name, Folder = url.Substring(0, url.LastIndexOf('/')), Extension = ext, Size = file.Length,
                                EnableVersioning = list.EnableVersioning, EnableModeration = list.EnableModeration,
                                EnableMinorVersions = list.EnableMinorVersions, EnableAttachments = list.EnableAttachments,
                                created = (DateTime)item["Created"], Last_X0020_Modified = (DateTime)item["Last_x0020_Modified"],
                                SMLastModifiedDate = (DateTime)item["SMLastModifiedDate"], Author = (FieldUserValue)item["Author"],
                                Editor = (FieldUserValue)item["Editor"], Level = Convert.ToInt32(item["_Level"]), SiteURL = ctx.Web.Url,
                                fileref = file.ServerRelativeUrl, CheckedOutUserID = Convert.ToString(item["CheckedOutUserId"])
                            });
                        }
                        // The library's Forms folder is skipped along with excluded folders.
                        if (ScanSubfolders)
                            foreach (var sub in folder.Folders.Where(f => f.Name != "Forms" && !Excluded(f.Name, 1)))
                                Walk(list, sub);
                    }
                    // A library node and a folder node both find their list by the title in
                    // NodeValue; a folder node starts at the server-relative URL in NodeTag, a
                    // library node at the list's root folder.
                    if (node.IsDocLib || node.IsFolder)
                    {
                        var list = ctx.Web.Lists.GetByTitle(node.NodeValue);
                        ctx.Load(list);
                        ctx.ExecuteQuery();
                        Walk(list, node.IsFolder ? ctx.Web.GetFolderByServerRelativeUrl(node.NodeTag) : list.RootFolder);
                    }
                    else
                    {
                        // Any other node walks the root folder of each of the web's lists whose
                        // BaseTemplate is 101 or 109, or of every list when
                        // SPAllSharePointLibraries is set.
                        ctx.Load(ctx.Web.Lists);
                        ctx.ExecuteQuery();
                        foreach (var list in ctx.Web.Lists.Where(l => l.BaseTemplate == 101 || l.BaseTemplate == 109 || MMain.SPAllSharePointLibraries))
                            Walk(list, list.RootFolder);
                    }
                }
                catch (Exception ex)
                {
                    MMain.BadFilesAdding(node.SelectedNodeURL, ex.Message, "", node.WebURL);
                }
            }
            // Overlapping nodes, such as a library and a folder inside it, find the same document
            // twice; grouping by URL keeps the first record of each.
            return found.GroupBy(d => d.Url).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// Scans (<paramref name="o"/> null) or replaces in the chosen SharePoint documents through the
        /// SharePoint variants of the engines, on the same workers as the local documents.
        /// </summary>
        private void RunSharePoint(FrmSearchMore o)
        {
            // ToDictionary by URL meets no duplicate key, since the collection already grouped by
            // URL.
            var documents = CollectSharePointDocuments().ToDictionary(d => d.Url);
            // Adds to the local count set earlier; the URLs are also recorded in
            // sSharePointFilesClean under a lock on that list.
            MMain.TotalDocumentsFound += documents.Count;
            lock (MMain.sSharePointFilesClean)
                MMain.sSharePointFilesClean.AddRange(documents.Keys);
            // URLs go through RunDocuments like local paths, so the time limit, the bad-file
            // listing and the worker count apply the same way, and each worker looks up its record
            // by URL.
            RunDocuments(documents.Keys.ToList(), url =>
            {
                var d = documents[url];
                // The modified text goes in as both modified and accessed date, read-only is
                // always false, and the owner is the author's lookup value or empty.
                string modified = d.Last_X0020_Modified.ToString(), owner = d.Author?.LookupValue ?? "";
                if (o == null)
                {
                    // No LNK case is needed: collection drops shortcuts, so the default branch
                    // only sees Text.
                    switch (EngineFor(d.Extension))
                    {
                        case "Word": new cWordTotal().OpenDocumentScanSharePoint(url, d.Name, d.Folder, d.Size, false, modified, modified, owner, d.Extension, d.fileref); break;
                        case "Excel": new CExcelTotal().OpenDocumentScanSharePoint(url, d.Name, d.Folder, d.Size, false, modified, modified, owner, d.Extension, d.fileref); break;
                        case "Visio": new cVisioTotal().OpenDocumentScanSharePoint(url, d.Name, d.Folder, d.Size, false, modified, modified, owner, d.Extension, d.fileref); break;
                        case "OneNote": new cOneNoteTotal().OpenDocumentScanSharePoint(url, d.Name, d.Folder, d.Size, false, modified, modified, owner, d.Extension, d.fileref); break;
                        default: new cTextTotal().OpenDocumentScanSharePoint(url, d.Name, d.Folder, d.Size, false, modified, modified, owner, d.Extension, d.fileref); break;
                    }
                    return;
                }
                // Unlike the local run, these options are read inside each document's call, on its
                // worker thread.
                bool whole = o.getWholeWordOnly(), matchCase = o.getMatchCase(), wild = o.getMatchWildCards(), regex = o.getRegex(), backup = o.getCreateBackup(), changedOnly = o.getBackupOnlyChangedDocs();
                string pattern = o.getRegexPatern(), backupExtension = o.getBackupExtension();
                switch (EngineFor(d.Extension))
                {
                    case "Word":
                        // The record goes last, giving the engine the library settings and item
                        // fields.
                        new cWordTotal().OpenDocumentReplacementSharePoint(url, d.Name, d.Folder, d.Size, false, whole, matchCase, wild, regex, pattern, o.getOfficeHyperlinks(), o.getOfficeLinkSources(), o.getOfficeTables(), o.getOfficeOLEObjects(), o.getOfficeText(), o.getOfficeHeader(), o.getOfficeFooter(), o.getOfficeComment(), o.getOfficeFieldCodes(), o.getOfficeFootnote(), o.getOfficeBookmark(), o.getOfficeNote(), o.getOfficeVBA(), o.getOfficeDocumentProperties(), o.getOfficeDocumentTemplate(), backup, backupExtension, FileTypes, changedOnly, owner, d.fileref, d);
                        break;
                    case "Excel":
                        new CExcelTotal().OpenDocumentReplacementSharePoint(url, d.Name, d.Folder, d.Size, false, whole, matchCase, wild, regex, pattern, o.getOfficeHyperlinks(), o.getOfficeLinkSources(), o.getOfficeTables(), o.getOfficeOLEObjects(), o.getOfficeText(), o.getOfficeHeader(), o.getOfficeFooter(), o.getOfficeComment(), o.getOfficeFieldCodes(), o.getOfficeFootnote(), o.getOfficeBookmark(), o.getOfficeNote(), o.getOfficeVBA(), o.getOfficeDocumentProperties(), o.getOfficeFormulas(), backup, backupExtension, FileTypes, changedOnly, owner, d.fileref, d);
                        break;
                    case "Visio":
                        new cVisioTotal().OpenDocumentReplacementSharePoint(url, d.Name, d.Folder, d.Size, false, whole, matchCase, wild, regex, pattern, o.getOfficeHyperlinks(), o.getOfficeLinkSources(), o.getOfficeTables(), o.getOfficeOLEObjects(), o.getOfficeText(), o.getOfficeHeader(), o.getOfficeFooter(), o.getOfficeComment(), o.getOfficeFieldCodes(), o.getOfficeFootnote(), o.getOfficeBookmark(), o.getOfficeNote(), o.getOfficeVBA(), o.getOfficeDocumentProperties(), backup, backupExtension, FileTypes, changedOnly, owner, d.fileref, d);
                        break;
                    case "OneNote":
                        new cOneNoteTotal().OpenDocumentReplacementSharePoint(url, d.Name, d.Folder, d.Size, false, whole, matchCase, wild, regex, pattern, o.getOfficeHyperlinks(), o.getOfficeText(), backup, backupExtension, FileTypes, changedOnly, owner, d.fileref, d);
                        break;
                    default:
                        new cTextTotal().OpenDocumentReplacementSharePoint(url, d.Name, d.Folder, d.Size, false, whole, matchCase, wild, regex, pattern, o.getCustom(), backup, backupExtension, FileTypes, changedOnly, owner, d.fileref, d);
                        break;
                }
            });
        }
    }
}
