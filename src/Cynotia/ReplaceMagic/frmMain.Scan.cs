/*
 * Gathers the documents of the chosen folders and files, filters them by type, exclude strings and
 * modification date, and runs each one on a pool of worker threads through the engine its
 * extension selects. ScanDocuments and ReplaceDocuments follow one order: CollectDocuments, then
 * ResetRun to start fresh queues and counters, then RunDocuments for the local files, then
 * RunSharePoint, then FinishRun to stamp the time and refresh the grids. Results and counters live
 * in static MMain fields that every worker shares, and the age counters are updated under a lock
 * on typeof(MMain). A document that runs past the time limit is stopped and listed as a bad file
 * while the other workers go on.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cynotia.ReplaceMagic.GridArrays;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// The part of the main window that walks the chosen locations and hands each document to the
    /// engine for its extension, for a scan or a replacement.
    /// </summary>
    public partial class frmMain
    {
        /// <summary>The chosen folders and documents; a folder is walked (with its subfolders when ScanSubfolders).</summary>
        internal readonly List<string> ScanLocations = new List<string>();
        /// <summary>
        /// When false only the files directly inside each chosen folder are taken; a chosen
        /// document is taken either way.
        /// </summary>
        internal bool ScanSubfolders = true;
        /// <summary>The chosen file types ("*.docx,*.xlsx,.abc"); empty for every type an engine reads.</summary>
        internal string FileTypes = "";

        /// <summary>
        /// Lower-case extensions with their dot, matched against Path.GetExtension after
        /// lower-casing; an extension in none of these lists, and not .one or .lnk, is skipped by
        /// every run.
        /// </summary>
        private static readonly string[] WordTypes = { ".doc", ".dot", ".docx", ".docm", ".dotx", ".dotm" };
        private static readonly string[] ExcelTypes = { ".xls", ".xlt", ".xla", ".xlsx", ".xlsm", ".xltx", ".xltm", ".xlam", ".xlsb" };
        private static readonly string[] VisioTypes = { ".vsd", ".vss", ".vst", ".vdx", ".vsdx", ".vssx", ".vstx", ".vsdm", ".vssm", ".vstm" };
        private static readonly string[] TextTypes = { ".txt", ".htm", ".html", ".csv", ".bat" };

        /// <summary>The engine's name for a document type, or null for a type no engine reads.</summary>
        internal static string EngineFor(string extension)
        {
            // Lower-cased so ".DOCX" and ".docx" pick the same engine; the caller must pass the
            // dot, as Path.GetExtension and FileInfo.Extension do, since "docx" alone returns
            // null.
            extension = extension.ToLowerInvariant();
            if (WordTypes.Contains(extension)) return "Word";
            if (ExcelTypes.Contains(extension)) return "Excel";
            if (VisioTypes.Contains(extension)) return "Visio";
            if (extension == ".one") return "OneNote";
            if (extension == ".lnk") return "LNK";
            if (TextTypes.Contains(extension)) return "Text";
            return null;
        }

        /// <summary>
        /// The documents of the chosen locations, by the file types, the modification date and the
        /// exclude strings (MMain.EF: 0 files, 1 folders, 2 both, as MMain.ExcludeFilesFolders says).
        /// </summary>
        internal List<string> CollectDocuments()
        {
            // Each entry is trimmed, stripped of leading asterisks and lower-cased: "*.docx,
            // .XLSX" gives ".docx" and ".xlsx". Blank entries drop out, so an empty FileTypes
            // gives an empty list, which the final filter reads as no type limit.
            var types = FileTypes.Split(',').Select(t => t.Trim().TrimStart('*').ToLowerInvariant()).Where(t => t.Length > 0).ToList();
            var excludes = MMain.EF.Cast<object>().Select(o => o.ToString().ToLowerInvariant()).Where(s => s.Length > 0).ToList();
            // A name is excluded when any exclude string occurs anywhere in it, ignoring case, and
            // the setting covers its kind (0 a file, 1 a folder, 2 both): with "temp" and setting
            // 0, "MyTemp.docx" is dropped but a folder "Temp" is still walked. The chosen
            // locations themselves are never tested.
            bool Excluded(string name, int kind) => (MMain.ExcludeFilesFolders == kind || MMain.ExcludeFilesFolders == 2) && excludes.Any(x => name.ToLowerInvariant().Contains(x));
            // frmCalendar writes the chosen date into lblModificationDate: only documents modified since.
            DateTime? modifiedSince = DateTime.TryParse(lblModificationDate.Text, out DateTime date) ? date : (DateTime?)null;
            // A path can land here twice when one chosen location lies inside another; the
            // Distinct below removes the copies.
            var found = new List<string>();
            void Walk(string folder)
            {
                // A folder that can't be listed is logged and skipped without stopping the walk;
                // each subfolder is walked in its own call, so a failure deep down loses only that
                // branch. If GetFiles succeeds but GetDirectories fails, the folder's files stay
                // in the list.
                try
                {
                    // Only the file names are tested here; files under an excluded folder never
                    // arrive because that folder is not walked.
                    found.AddRange(Directory.GetFiles(folder).Where(f => !Excluded(Path.GetFileName(f), 0)));
                    if (ScanSubfolders)
                        foreach (var sub in Directory.GetDirectories(folder).Where(d => !Excluded(Path.GetFileName(d), 1)))
                            Walk(sub);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    MMain.WriteToLog(ex.Message, folder, "", "Read folders");
                }
            }
            // A location that is neither an existing folder nor an existing file, such as one
            // deleted since it was chosen, adds nothing and raises no error.
            foreach (var location in ScanLocations)
            {
                if (Directory.Exists(location)) Walk(location);
                else if (File.Exists(location)) found.Add(location);
            }
            // A file is kept when it has an engine, matches the type list if one is given, and was
            // modified at or after the chosen date; when the label's text does not parse, no date
            // limit applies.
            return found.Distinct().Where(f =>
            {
                string ext = Path.GetExtension(f).ToLowerInvariant();
                return EngineFor(ext) != null && (types.Count == 0 || types.Contains(ext))
                    && (modifiedSince == null || File.GetLastWriteTime(f) >= modifiedSince.Value);
            }).ToList();
        }

        /// <summary>Empties the result queues and the run's totals and counters.</summary>
        private static void ResetRun()
        {
            // New queues replace the old ones, so rows of a previous run never reach this run's
            // grids; this must happen before any worker starts adding rows.
            MMain.myTSCFindDocuments = new ConcurrentQueue<ArrayFindDocuments>();
            MMain.myTSCHyperlinks = new ConcurrentQueue<ArrayHyperlinks>();
            MMain.myTSCOLE = new ConcurrentQueue<ArrayOLEObjects>();
            MMain.myTSCLinkSources = new ConcurrentQueue<ArrayLinkSources>();
            MMain.myTSCPivotTables = new ConcurrentQueue<ArrayPivotTables>();
            MMain.myTSCSearchReplace = new ConcurrentQueue<ArraySearchReplace>();
            MMain.myTSCAdditionalInfo = new ConcurrentQueue<ArrayAdditionalInfo>();
            // Zeroes by reflection every public, not readonly int or long field of MMain whose
            // name ends in Counter or Changes or contains Month or Weeks. Convert.ChangeType turns
            // the 0 into the field's own type, so int and long fields get a zero of their own
            // type. A new counter joins this reset only when its name follows that pattern.
            foreach (var field in typeof(MMain).GetFields().Where(f => !f.IsInitOnly && (f.FieldType == typeof(long) || f.FieldType == typeof(int)) && (f.Name.EndsWith("Counter") || f.Name.EndsWith("Changes") || f.Name.Contains("Months") || f.Name.Contains("Weeks") || f.Name.Contains("Month"))))
                field.SetValue(null, Convert.ChangeType(0, field.FieldType));
            // Reset by name as well; SearchReplaceProblem is a string, which the pass above never
            // touches.
            MMain.BadFilesCounter = 0;
            MMain.BrokenLinksCounterGlobal = 0;
            MMain.LoopCounter = 0;
            MMain.SearchReplaceProblem = "";
            MMain.SearchReplaceProblemCounter = 0;
        }

        /// <summary>Counts a document into the age buckets of its created, accessed and modified dates.</summary>
        private static void CountAge(FileInfo file)
        {
            // Bucket names line up with the limits below by index, nearest first; the field names
            // for each date kind are built from them.
            string[] buckets = { "To2Weeks", "To1Month", "To2Months", "To3Months", "To6Months", "To12Months", "To24Months", "To36Months", "To48Months" };
            DateTime now = DateTime.Now;
            DateTime[] limits = { now.AddDays(-14), now.AddMonths(-1), now.AddMonths(-2), now.AddMonths(-3), now.AddMonths(-6), now.AddMonths(-12), now.AddMonths(-24), now.AddMonths(-36), now.AddMonths(-48) };
            foreach (var (kind, date) in new[] { ("Created", file.CreationTime), ("Accessed", file.LastAccessTime), ("Modified", file.LastWriteTime) })
            {
                // FindIndex returns the first limit the date is on or after, so the youngest
                // bucket wins. A file modified 40 days ago is older than now minus 14 days and
                // minus 1 month but newer than minus 2 months, so i is 2 and it counts in
                // To2Months; a date older than 48 months gives -1 and Above48Months, and a future
                // date lands in To2Weeks.
                int i = Array.FindIndex(limits, l => date >= l);
                string bucket = i < 0 ? "Above48Months" : buckets[i];
                // The lock keeps each read, add and write whole while several workers count at
                // once, as long as every other writer of these fields takes the same lock.
                lock (typeof(MMain))
                {
                    // Names are built from bucket, Counter or Size, and kind: To2Months + Counter
                    // + Modified gives To2MonthsCounterModified. Each such field must exist on
                    // MMain as a static long, since the values are cast to long; every file adds
                    // one count and its Length in bytes for each of its three dates.
                    var counter = typeof(MMain).GetField(bucket + "Counter" + kind);
                    var size = typeof(MMain).GetField(bucket + "Size" + kind);
                    counter.SetValue(null, (long)counter.GetValue(null) + 1);
                    size.SetValue(null, (long)size.GetValue(null) + file.Length);
                }
            }
        }

        /// <summary>
        /// Runs <paramref name="work"/> on every document on up to MMain.NumberOfThreads workers. A
        /// document still running after MMain.MaxDocumentProcessingTime seconds is stopped and listed.
        /// </summary>
        private static void RunDocuments(List<string> documents, Action<string> work)
        {
            // Workers take paths from one shared queue until it is empty, so a worker that gets
            // quick documents simply takes more, and no document goes to two workers.
            var queue = new ConcurrentQueue<string>(documents);
            // The documents stopped for their time; the others are stopped by hand (Active Documents).
            var overdue = new ConcurrentDictionary<string, bool>();
            // At least one worker is started even when NumberOfThreads is 0 or less; background
            // threads don't keep the process alive once the window closes.
            var workers = Enumerable.Range(0, Math.Max(1, MMain.NumberOfThreads)).Select(i => new Thread(() =>
            {
                while (queue.TryDequeue(out string path))
                {
                    try
                    {
                        work(path);
                    }
                    catch (ThreadAbortException)
                    {
                        // ResetAbort cancels the abort, so stopping one document ends only that
                        // document and the worker goes on with the next path.
                        Thread.ResetAbort();
                        // Only an abort this loop ordered for time is listed; a path stopped for
                        // any other reason, such as by hand, leaves no bad-file entry.
                        if (overdue.ContainsKey(path))
                            MMain.BadFilesAdding(path, "Processing took longer than " + MMain.MaxDocumentProcessingTime + " seconds", "");
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is listed with its message and the worker carries on
                        // with the queue.
                        MMain.BadFilesAdding(path, ex.Message, "");
                    }
                }
            }) { IsBackground = true }).ToList();
            workers.ForEach(w => w.Start());
            // The calling thread waits here until every worker has ended, checking the running
            // documents every 50 ms.
            while (workers.Any(w => w.IsAlive))
            {
                // Works on a copy of the active documents so workers can add and remove entries
                // meanwhile; a missing list counts as empty. An entry whose InsertTimestamp
                // doesn't parse is never timed out; with a limit of 120 seconds, a document
                // started 121 seconds ago is stopped.
                foreach (var active in MMain.myTSCActiveDocuments?.ToArray() ?? new ArrayActiveDocuments[0])
                    if (active != null && DateTime.TryParse(active.InsertTimestamp, out DateTime started) && (DateTime.Now - started).TotalSeconds > MMain.MaxDocumentProcessingTime)
                    {
                        // Marked before the stop so that the worker's abort handler, which checks
                        // overdue, already finds the path there.
                        overdue[active.Filename] = true;
                        MMain.KillSingleRunningThreads(active.Filename);
                    }
                // DoEvents lets the calling thread's window messages be handled during the wait.
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>Scans the chosen locations: every document goes to its engine's OpenDocumentScan.</summary>
        internal void ScanDocuments()
        {
            // Documents are collected before ResetRun and before the start time is taken, so the
            // folder walk is not part of TotalProcessingTime.
            var documents = CollectDocuments();
            ResetRun();
            MMain.StartFolder = string.Join(" | ", ScanLocations);
            MMain.StartSubFolders = ScanSubfolders;
            // Only the local documents are counted here; RunSharePoint adds its own count.
            MMain.TotalDocumentsFound = documents.Count;
            MMain.StartProcessing = DateTime.Now;
            RunDocuments(documents, path =>
            {
                var file = new FileInfo(path);
                // Age statistics are gathered only when DocsAgeStats is set, and before the engine
                // opens the document.
                if (MMain.DocsAgeStats)
                    CountAge(file);
                // The owner stays empty for local documents; the dates go as text in the current
                // culture's format.
                string name = file.Name, folder = file.DirectoryName, ext = file.Extension, modified = file.LastWriteTime.ToString(), accessed = file.LastAccessTime.ToString(), owner = "";
                // Every collected path has an engine, and the default branch covers Text, the only
                // name left.
                switch (EngineFor(ext))
                {
                    case "Word": new cWordTotal().OpenDocumentScan(path, name, folder, file.Length, file.IsReadOnly, modified, accessed, owner, ext); break;
                    case "Excel": new CExcelTotal().OpenDocumentScan(path, name, folder, file.Length, file.IsReadOnly, modified, accessed, owner, ext); break;
                    case "Visio": new cVisioTotal().OpenDocumentScan(path, name, folder, file.Length, file.IsReadOnly, modified, accessed, owner, ext); break;
                    case "OneNote": new cOneNoteTotal().OpenDocumentScan(path, name, folder, file.Length, file.IsReadOnly, modified, accessed, owner, ext); break;
                    case "LNK": new cLNKTotal().OpenDocumentScan(path, name, folder, file.Length, file.IsReadOnly, modified, accessed, owner, ext); break;
                    default: new cTextTotal().OpenDocumentScan(path, name, folder, file.Length, file.IsReadOnly, modified, accessed, owner, ext); break;
                }
            });
            // SharePoint documents run after every local one; RunSharePoint finds none while local
            // locations are chosen, so in practice one of the two parts does the work.
            RunSharePoint(null);
            FinishRun();
            if (MMain.ShowScanningSummary)
                ShowScreen(new FrmResultSummary());
        }

        /// <summary>
        /// Replaces the pairs of MMain.C in the chosen locations' documents, in the parts and with the
        /// options chosen in <paramref name="options"/>.
        /// </summary>
        internal void ReplaceDocuments(FrmSearchMore o)
        {
            var documents = CollectDocuments();
            ResetRun();
            MMain.StartFolder = string.Join(" | ", ScanLocations);
            MMain.StartSubFolders = ScanSubfolders;
            MMain.TotalDocumentsFound = documents.Count;
            MMain.StartProcessing = DateTime.Now;
            // The search options are read once on this thread and shared by every document's call;
            // the part choices are read inside each call.
            bool whole = o.getWholeWordOnly(), matchCase = o.getMatchCase(), wild = o.getMatchWildCards(), regex = o.getRegex(), backup = o.getCreateBackup(), changedOnly = o.getBackupOnlyChangedDocs();
            string pattern = o.getRegexPatern(), backupExtension = o.getBackupExtension();
            RunDocuments(documents, path =>
            {
                var file = new FileInfo(path);
                string name = file.Name, folder = file.DirectoryName, owner = "";
                switch (EngineFor(file.Extension))
                {
                    case "Word":
                        // Word alone gets the document-template choice after the properties.
                        new cWordTotal().OpenDocumentReplacement(path, name, folder, file.Length, file.IsReadOnly, whole, matchCase, wild, regex, pattern, o.getOfficeHyperlinks(), o.getOfficeLinkSources(), o.getOfficeTables(), o.getOfficeOLEObjects(), o.getOfficeText(), o.getOfficeHeader(), o.getOfficeFooter(), o.getOfficeComment(), o.getOfficeFieldCodes(), o.getOfficeFootnote(), o.getOfficeBookmark(), o.getOfficeNote(), o.getOfficeVBA(), o.getOfficeDocumentProperties(), o.getOfficeDocumentTemplate(), backup, backupExtension, FileTypes, changedOnly, owner);
                        break;
                    case "Excel":
                        // Excel gets the formulas choice in that place.
                        new CExcelTotal().OpenDocumentReplacement(path, name, folder, file.Length, file.IsReadOnly, whole, matchCase, wild, regex, pattern, o.getOfficeHyperlinks(), o.getOfficeLinkSources(), o.getOfficeTables(), o.getOfficeOLEObjects(), o.getOfficeText(), o.getOfficeHeader(), o.getOfficeFooter(), o.getOfficeComment(), o.getOfficeFieldCodes(), o.getOfficeFootnote(), o.getOfficeBookmark(), o.getOfficeNote(), o.getOfficeVBA(), o.getOfficeDocumentProperties(), o.getOfficeFormulas(), backup, backupExtension, FileTypes, changedOnly, owner);
                        break;
                    case "Visio":
                        // Visio takes neither the template nor the formulas choice.
                        new cVisioTotal().OpenDocumentReplacement(path, name, folder, file.Length, file.IsReadOnly, whole, matchCase, wild, regex, pattern, o.getOfficeHyperlinks(), o.getOfficeLinkSources(), o.getOfficeTables(), o.getOfficeOLEObjects(), o.getOfficeText(), o.getOfficeHeader(), o.getOfficeFooter(), o.getOfficeComment(), o.getOfficeFieldCodes(), o.getOfficeFootnote(), o.getOfficeBookmark(), o.getOfficeNote(), o.getOfficeVBA(), o.getOfficeDocumentProperties(), backup, backupExtension, FileTypes, changedOnly, owner);
                        break;
                    case "OneNote":
                        // OneNote takes only the hyperlink and text parts.
                        new cOneNoteTotal().OpenDocumentReplacement(path, name, folder, file.Length, file.IsReadOnly, whole, matchCase, wild, regex, pattern, o.getOfficeHyperlinks(), o.getOfficeText(), backup, backupExtension, FileTypes, changedOnly, owner);
                        break;
                    case "LNK":
                        // Shortcuts have their own parts: hotkey, description, arguments, target
                        // path, working directory and icon location.
                        new cLNKTotal().OpenDocumentReplacement(path, name, folder, file.Length, file.IsReadOnly, whole, matchCase, wild, regex, pattern, o.getLNKHotkey(), o.getLNKDescription(), o.getLNKArguments(), o.getLNKTargetPath(), o.getLNKWorkingDirectory(), o.getLNKIconLocation(), backup, backupExtension, FileTypes, changedOnly, owner);
                        break;
                    default:
                        // Text files take the custom choice in place of the document parts.
                        new cTextTotal().OpenDocumentReplacement(path, name, folder, file.Length, file.IsReadOnly, whole, matchCase, wild, regex, pattern, o.getCustom(), backup, backupExtension, FileTypes, changedOnly, owner);
                        break;
                }
            });
            // A non-null options form makes RunSharePoint replace rather than scan.
            RunSharePoint(o);
            FinishRun();
            // Brings the search-and-replace grid's page to the front; the cast requires the grid's
            // direct parent to be a RadPageViewPage.
            pvResults.SelectedPage = (Telerik.WinControls.UI.RadPageViewPage)gridSearchReplace.Parent;
            if (MMain.ShowReplacementSummary)
                ShowScreen(new FrmResultSummaryReplacement());
        }

        private void FinishRun()
        {
            MMain.EndProcessing = DateTime.Now;
            // Whole seconds as text, truncated: a run of 95.8 seconds gives "95".
            MMain.TotalProcessingTime = ((long)(MMain.EndProcessing - MMain.StartProcessing).TotalSeconds).ToString();
            RefreshGrids();
        }
    }
}
